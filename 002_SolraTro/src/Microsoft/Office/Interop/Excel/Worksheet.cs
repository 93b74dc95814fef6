namespace Microsoft.Office.Interop.Excel
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// A worksheet; only the cell range used for export is declared.
	/// </summary>
	[ComImport()]
	[TypeIdentifier()]
	[Guid("000208D8-0000-0000-C000-000000000046")]
	public interface Worksheet
	{
		Range Cells {[DispId(0x000000EE)][return: MarshalAs(UnmanagedType.Interface)]get;}
	}
}
