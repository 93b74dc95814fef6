// Replacement of the outside DifferenceEngine library: the line diff. Its core is handed on to
// the DiffPlex package; written from the callers in 001_QuadaNor (TwoCompare, Genarate).
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using DiffPlex;
using DiffPlex.Model;

namespace DifferenceEngine
{
    public enum DiffEngineLevel
    {
        Medium
    }

    /// <summary>
    /// Compares two line lists (by GetByTransIndex) and reports the result as DiffResultSpans in
    /// file order. IgnoreLineId_source / IgnoreLineId_dest hold the indexes of the lines that the
    /// caller's ignore rules leave out; a changed block made only of such lines is drawn as ignored.
    /// </summary>
    public class DiffEngine
    {
        public static List<int> IgnoreLineId_source = new List<int>();
        public static List<int> IgnoreLineId_dest = new List<int>();

        private ArrayList _report = new ArrayList();

        /// <summary>
        /// Runs the comparison and returns the time it took in seconds.
        /// </summary>
        public double ProcessDiff(IDiffList source, IDiffList destination, DiffEngineLevel level)
        {
            Stopwatch watch = Stopwatch.StartNew();
            _report = new ArrayList();
            DiffResult result = Differ.Instance.CreateDiffs(Join(source), Join(destination), false, false, new LineListChunker());
            int s = 0, d = 0;
            foreach (DiffBlock block in result.DiffBlocks)
            {
                AddSpan(DiffResultSpanStatus.NoChange, s, d, block.DeleteStartA - s);
                int replace = System.Math.Min(block.DeleteCountA, block.InsertCountB);
                AddSpan(DiffResultSpanStatus.Replace, block.DeleteStartA, block.InsertStartB, replace);
                AddSpan(DiffResultSpanStatus.DeleteSource, block.DeleteStartA + replace, block.InsertStartB + replace, block.DeleteCountA - replace);
                AddSpan(DiffResultSpanStatus.AddDestination, block.DeleteStartA + replace, block.InsertStartB + replace, block.InsertCountB - replace);
                s = block.DeleteStartA + block.DeleteCountA;
                d = block.InsertStartB + block.InsertCountB;
            }
            AddSpan(DiffResultSpanStatus.NoChange, s, d, source.Count() - s);
            return watch.Elapsed.TotalSeconds;
        }

        public ArrayList DiffReport()
        {
            return _report;
        }

        private void AddSpan(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
        {
            if (length > 0)
            {
                _report.Add(new DiffResultSpan(status, sourceIndex, destIndex, length));
            }
        }

        /// <summary>
        /// Every line ends with '\n', so an empty list and a list of one empty line differ.
        /// </summary>
        private static string Join(IDiffList list)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < list.Count(); i++)
            {
                text.Append(list.GetByTransIndex(i).Line).Append('\n');
            }
            return text.ToString();
        }

        private class LineListChunker : IChunker
        {
            public IReadOnlyList<string> Chunk(string text)
            {
                string[] pieces = text.Split('\n');
                string[] lines = new string[pieces.Length - 1];
                System.Array.Copy(pieces, lines, lines.Length);
                return lines;
            }
        }
    }
}
