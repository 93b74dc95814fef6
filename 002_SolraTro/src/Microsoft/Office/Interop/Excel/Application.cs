namespace Microsoft.Office.Interop.Excel
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// The spreadsheet application; only the members used for export are declared.
	/// </summary>
	[ComImport()]
	[TypeIdentifier()]
	[Guid("000208D5-0000-0000-C000-000000000046")]
	public interface Application
	{
		Workbooks Workbooks {[DispId(0x0000023C)][return: MarshalAs(UnmanagedType.Interface)]get;}
		[DispId(0x0000012E)]
		void Quit();
	}
}
