using System.IO;
using System.Windows.Forms;

namespace QuadaNor
{
    /// <summary>
    /// Shortens a path so that it fits a label, keeping the root and the file name and putting
    /// "..." for the folders left out, e.g. "D:\work\...\src\Results.cs".
    /// </summary>
    class PathAbbreviate
    {
        public string GiveTransPath(Label label, int maxWidth, string path)
        {
            if (string.IsNullOrEmpty(path) || TextWidth(label, path) <= maxWidth)
                return path;
            string[] parts = path.Split('\\', '/');
            string sep = path.IndexOf('\\') >= 0 ? "\\" : "/";
            // The folders after the root are left out one by one from the front.
            for (int skip = 1; skip < parts.Length - 1; skip++)
            {
                string shortPath = parts[0] + sep + "..." + sep + string.Join(sep, parts, skip + 1, parts.Length - skip - 1);
                if (TextWidth(label, shortPath) <= maxWidth)
                    return shortPath;
            }
            return "..." + sep + Path.GetFileName(path);
        }

        private int TextWidth(Label label, string text)
        {
            return TextRenderer.MeasureText(text, label.Font).Width;
        }
    }
}
