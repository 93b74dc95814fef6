// Replacement of the outside href.Utils library: EncodingTools, the encoding used when the
// setting asks to recognise it automatically. Written from its caller in 001_QuadaNor
// (Genarate.GetSettingEncode).
using System.Text;

namespace href.Utils
{
    public static class EncodingTools
    {
        /// <summary>
        /// The encoding detected of the text last read (DifferenceEngine's DiffList_TextFile sets it);
        /// the system's ANSI code page until a text is read.
        /// </summary>
        public static Encoding detectedEncoding = Encoding.Default;
    }
}
