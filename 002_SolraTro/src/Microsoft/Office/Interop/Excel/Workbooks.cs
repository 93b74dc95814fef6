/*
 * Declares the COM interface for Excel's workbook collection, carrying only Add, which creates a
 * workbook from an optional template passed as a VARIANT.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Reflection;
	using System.Runtime.InteropServices;

	[ComImport()]
	[DefaultMember("_Default")]
	[TypeIdentifier()]
	[Guid("000208DB-0000-0000-C000-000000000046")]
	public interface Workbooks : IEnumerable
	{
		[DispId(0x000000B5)]
		[LCIDConversion(1)]
		[return: MarshalAs(UnmanagedType.Interface)]
		Workbook Add([In, Optional, MarshalAs(UnmanagedType.Struct)] object Template);
	}
}
