/*
 * Declares the IDispatch-based COM interface for an Excel range, exposing only its default member,
 * which reads and writes values by row and column index.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	[ComImport()]
	[TypeIdentifier()]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[Guid("00020846-0000-0000-C000-000000000046")]
	public interface Range : IEnumerable
	{
		/// <summary>
		/// Both indices are optional and marshaled as VARIANTs; get and set map to dispatch id 0,
		/// the COM default member.
		/// </summary>
		[IndexerName("_Default")]
		object this[[In, Optional, MarshalAs(UnmanagedType.Struct)] object RowIndex, [In, Optional, MarshalAs(UnmanagedType.Struct)] object ColumnIndex] {[MethodImpl(MethodImplOptions.PreserveSig)][DispId(0)][return: MarshalAs(UnmanagedType.Struct)]get;[MethodImpl(MethodImplOptions.PreserveSig)][DispId(0)][param: In][param: Optional][param: MarshalAs(UnmanagedType.Struct)]set;}
	}
}
