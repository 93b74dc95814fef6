// Replacement of the outside DifferenceEngine library: the line lists that DiffEngine compares.
// Written from the callers in 001_QuadaNor (TwoCompare, Report, CheckIgnoreText).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DifferenceEngine
{
    /// <summary>
    /// A list of lines that DiffEngine can compare. GetByTransIndex gives the line as it is
    /// compared (after the list's transform), Count the number of lines.
    /// </summary>
    public interface IDiffList
    {
        int Count();
        TextLine GetByTransIndex(int index);
    }

    /// <summary>
    /// One line of a list.
    /// </summary>
    public class TextLine
    {
        public string Line;

        public TextLine(string line)
        {
            Line = line;
        }
    }

    /// <summary>
    /// The lines of a text file. GetByIndex gives a line as it stands in the file; GetByTransIndex
    /// gives it after Transform (for example the ignore rules), which is what DiffEngine compares.
    /// </summary>
    public class DiffList_TextFile : IDiffList
    {
        private List<TextLine> _lines = new List<TextLine>();
        private List<TextLine> _transLines;
        private Func<string, string> _transform;

        public DiffList_TextFile(string fileName)
        {
            byte[] bytes = File.ReadAllBytes(fileName);
            using (StreamReader reader = new StreamReader(new MemoryStream(bytes), DetectEncoding(bytes), true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    _lines.Add(new TextLine(line));
                }
                href.Utils.EncodingTools.detectedEncoding = reader.CurrentEncoding;
            }
        }

        /// <summary>
        /// Turns a line into the text that is compared; null compares the lines as they are.
        /// </summary>
        public Func<string, string> Transform
        {
            get { return _transform; }
            set { _transform = value; _transLines = null; }
        }

        public int Count()
        {
            return _lines.Count;
        }

        public TextLine GetByIndex(int index)
        {
            return _lines[index];
        }

        public TextLine GetByTransIndex(int index)
        {
            if (_transform == null)
            {
                return _lines[index];
            }
            if (_transLines == null)
            {
                _transLines = new List<TextLine>();
                foreach (TextLine t in _lines)
                {
                    _transLines.Add(new TextLine(_transform(t.Line)));
                }
            }
            return _transLines[index];
        }

        /// <summary>
        /// A byte order mark wins (the reader looks for it); else UTF-8 without a mark when the
        /// bytes are valid UTF-8, else the system's ANSI code page.
        /// </summary>
        private static Encoding DetectEncoding(byte[] bytes)
        {
            try
            {
                new UTF8Encoding(false, true).GetString(bytes);
                return new UTF8Encoding(false);
            }
            catch (DecoderFallbackException)
            {
                return Encoding.Default;
            }
        }
    }
}
