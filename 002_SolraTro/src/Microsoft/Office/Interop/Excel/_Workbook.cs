/*
 * Declares the COM interface for an Excel workbook, limited to saving a copy under a file name,
 * reading or setting its saved flag, and reaching its worksheets.
 */
namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport()]
	[TypeIdentifier()]
	[Guid("000208DA-0000-0000-C000-000000000046")]
	public interface _Workbook
	{
		[LCIDConversion(1)]
		[DispId(0x000000AF)]
		void SaveCopyAs([In, Optional, MarshalAs(UnmanagedType.Struct)] object Filename);
		bool Saved {[DispId(0x0000012A)][LCIDConversion(0)]get;[LCIDConversion(0)][DispId(0x0000012A)][param: In]set;}
		Sheets Worksheets {[DispId(0x000001EE)][return: MarshalAs(UnmanagedType.Interface)]get;}
	}
}
