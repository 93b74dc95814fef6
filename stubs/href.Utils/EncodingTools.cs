// Replacement of the outside href.Utils library: EncodingTools, the encoding used when the
// setting asks to recognise it automatically. Written from its caller in 001_QuadaNor
// (Genarate.GetSettingEncode).
using System.Text;

namespace href.Utils
{
    public static class EncodingTools
    {
        /// <summary>
        /// The encoding taken for text with nothing else to tell it: the system's ANSI code page.
        /// </summary>
        public static Encoding detectedEncoding
        {
            get { return Encoding.Default; }
        }
    }
}
