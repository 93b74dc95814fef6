/*
 * Declares the COM interface for Excel's sheet collection, limited to a read-only default indexer
 * that returns a sheet as an IDispatch object.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport()]
	[Guid("000208D7-0000-0000-C000-000000000046")]
	[TypeIdentifier()]
	public interface Sheets : IEnumerable
	{
		[IndexerName("_Default")]
		object this[[In, MarshalAs(UnmanagedType.Struct)] object Index] {[DispId(0)][return: MarshalAs(UnmanagedType.IDispatch)]get;}
	}
}
