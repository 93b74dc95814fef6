// Stand-in for the workbench's transaction manager (TranscationManage): counts the saves under way.
namespace TranscationManage.SaveManage
{
    public static class SaveManage
    {
        static int pendingSaves;

        public static void BeginSave()
        {
            System.Threading.Interlocked.Increment(ref pendingSaves);
        }

        public static void EndSave()
        {
            System.Threading.Interlocked.Decrement(ref pendingSaves);
        }

        public static bool IsSaveComplete()
        {
            return pendingSaves == 0;
        }
    }
}
