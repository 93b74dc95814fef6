// Replacement of the outside DifferenceEngine library: one block of the diff report.
// Written from the callers in 001_QuadaNor (TwoCompare, Report).
namespace DifferenceEngine
{
    public enum DiffResultSpanStatus
    {
        NoChange,
        Replace,
        DeleteSource,
        AddDestination
    }

    /// <summary>
    /// Length lines starting at SourceIndex in the source and at DestIndex in the destination.
    /// A Replace block has Length lines on both sides; DeleteSource has them only in the source,
    /// AddDestination only in the destination (the index of the other side is where they would stand).
    /// </summary>
    public class DiffResultSpan
    {
        private DiffResultSpanStatus _status;
        private int _sourceIndex;
        private int _destIndex;
        private int _length;

        public DiffResultSpan(DiffResultSpanStatus status, int sourceIndex, int destIndex, int length)
        {
            _status = status;
            _sourceIndex = sourceIndex;
            _destIndex = destIndex;
            _length = length;
        }

        public DiffResultSpanStatus Status { get { return _status; } }
        public int SourceIndex { get { return _sourceIndex; } }
        public int DestIndex { get { return _destIndex; } }
        public int Length { get { return _length; } }
    }
}
