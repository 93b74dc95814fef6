/*
 * Hooks the workbench's closing checks, then runs the add-in commands whose class name is
 * JsmVersionUpdateCommand once, about two seconds later. StartWDAutoService is the entry point,
 * and its one-shot timer calls CheckVersion through timer_Elapsed.
 */
using ICSharpCode.Core;
using System;
using System.Windows.Forms;

namespace WDAutoStartManage
{
    public class WDAutoStartCenter
    {

        /// <summary>
        /// 启动WD自动监控
        /// </summary>
        public static void StartWDAutoService()
        {

            ICSharpCode.SharpDevelop.WorkBenchService.WorkBenchClosing += new EventHandler(WorkBenchService_WorkBenchClosing);
            // The workbench service gets a callback that returns whether SaveManage reports all
            // saves complete.
            ICSharpCode.SharpDevelop.WorkBenchService.IsWorkBeanchClose = IsExitWorkBench;

            System.Timers.Timer timer = new System.Timers.Timer(2000);
            // With AutoReset off, the 2000 ms timer raises Elapsed once, on a thread-pool thread
            // rather than the UI thread.
            timer.AutoReset = false;
            timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
            timer.Start();
        }



        private static void WorkBenchService_WorkBenchClosing(object sender, EventArgs e)
        {

        }


        private static bool IsExitWorkBench(object sender)
        {
            bool result = TranscationManage.SaveManage.SaveManage.IsSaveComplete();
            return result;
        }

        private static void StartSWDT()
        {
        }




        static void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            CheckVersion();
        }

        private static void CheckVersion()
        {
            string readName = "JsmVersionUpdateCommand";
            // Builds every command registered under this add-in tree path.
            foreach (ICommand icmd in AddInTree.BuildItems<ICommand>("/Workspace/ShareDevelopLoaded", null, false))
            {
                try
                {
                    // Matches on the runtime type's short name, so a class with the same name in
                    // any namespace also runs.
                    if (icmd.GetType().Name == readName)
                    {
                        icmd.Owner = "start";
                        icmd.Run();
                    }
                }
                catch (Exception ex)
                {
                    // A failing command is reported and the loop goes on to the next one.
                    MessageService.ShowException(ex);
                }
            }
        }
    }
}
