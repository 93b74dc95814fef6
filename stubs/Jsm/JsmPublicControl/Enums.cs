// Replaces the outside library JsmPublicControl (not in the repository, served by no registry):
// the enums its controls take, with the values 002_SolraTro's callers name.
namespace JsmPublicControl
{
	/// <summary>How a drop-down sizes itself against its control and its content.</summary>
	public enum SizeMode
	{
		Single,
		Custom,
		Control,
		AutoSize,
		SelfAdpt,
		ResizeSelf,
		DropDown_Fix,
		UseControlSize,
		UseDropDownSize,
		InitSize
	}

	/// <summary>What a DropDownListView shows in its box.</summary>
	public enum DropDownBoxStyle
	{
		DropDownList,
		Single,
		ListView,
		Clicked
	}

	/// <summary>The border a DropDownListView draws around its box.</summary>
	public enum DropDownBorderStyle
	{
		None,
		FixedSingle,
		Single,
		AlwaysBorder,
		Line,
		SingleLine,
		Underline
	}
}

namespace JsmPublicControl.Base
{
	public enum MultiSelectMode
	{
		None,
		Single,
		CtrlShift
	}
}
