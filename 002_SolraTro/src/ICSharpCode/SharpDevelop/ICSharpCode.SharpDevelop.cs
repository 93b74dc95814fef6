namespace ICSharpCode.SharpDevelop.Gui
{
}

namespace ICSharpCode.SharpDevelop.Dom
{
}
