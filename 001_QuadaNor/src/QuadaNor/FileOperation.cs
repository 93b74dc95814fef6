using System.Collections;

namespace QuadaNor
{
    /// <summary>
    /// Keeps the block list of a comparison: the status of each block ("NoChange", "Replace",
    /// "DeleteSource", "AddDestination") and its number of rows, in file order.
    /// </summary>
    class FileOperation
    {
        internal ArrayList matchStatus;
        internal ArrayList matchRowNum;

        public FileOperation(ArrayList matchStatus, ArrayList matchRowNum)
        {
            this.matchStatus = matchStatus;
            this.matchRowNum = matchRowNum;
        }
    }
}
