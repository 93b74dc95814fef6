/*
 * Registers three commands under /Workspace/ShareDevelopLoaded and runs WDAutoStartCommand
 * start-up. One command throws, the next counts its runs, and the last records its Owner. The
 * tests expect start-up to run both classes named JsmVersionUpdateCommand with Owner "start", to
 * report the throwing one's message on Console.Error, and to leave OtherCommand unrun. They also
 * expect a workbench close to be refused while a save is pending. Each test waits for the
 * timer-driven run before it finishes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop;
using TranscationManage.SaveManage;
using WDAutoStartManage;
using Xunit;

namespace Throwing
{
    class JsmVersionUpdateCommand : AbstractCommand
    {
        public override void Run() { throw new InvalidOperationException("update server down"); }
    }
}

namespace WDAutoStartManage.Tests
{
    class JsmVersionUpdateCommand : AbstractCommand
    {
        /// <summary>
        /// Owners is read and written under its own lock because Run executes on the start-up
        /// timer's thread, not on the test thread.
        /// </summary>
        public static List<object> Owners = new List<object>();
        public override void Run() { lock (Owners) Owners.Add(Owner); }
    }

    class OtherCommand : AbstractCommand
    {
        public static int Runs;
        public override void Run() { Runs++; }
    }

    public class WDAutoStartTests
    {
        static WDAutoStartTests()
        {
            // The throwing command is registered before the recording one, so the later command
            // still running shows that one failure does not stop the rest.
            AddInTree.Register("/Workspace/ShareDevelopLoaded", typeof(Throwing.JsmVersionUpdateCommand));
            AddInTree.Register("/Workspace/ShareDevelopLoaded", typeof(OtherCommand));
            AddInTree.Register("/Workspace/ShareDevelopLoaded", typeof(JsmVersionUpdateCommand));
        }

        // Each start-up starts a 2 s one-shot timer; wait for its run of the version command (up to a
        // generous limit) so that one test's run does not reach another.
        static void StartAndWait(Action whileWaiting)
        {
            int runs;
            // The count is taken before start-up, so only a new run added after this point ends
            // the wait.
            lock (JsmVersionUpdateCommand.Owners) runs = JsmVersionUpdateCommand.Owners.Count;
            new WDAutoStartCommand().Run();
            whileWaiting();
            // If the 60 s limit passes, the method returns without error, and the caller's
            // assertions then report the missing run.
            DateTime limit = DateTime.Now.AddSeconds(60);
            while (DateTime.Now < limit)
            {
                lock (JsmVersionUpdateCommand.Owners) if (JsmVersionUpdateCommand.Owners.Count > runs) return;
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void CloseIsRefusedWhileASaveIsPending()
        {
            StartAndWait(() =>
            {
                SaveManage.BeginSave();
                // While a save is open, RequestClose returns false; after EndSave the same call
                // returns true.
                Assert.False(WorkBenchService.RequestClose(null));
                SaveManage.EndSave();
                Assert.True(WorkBenchService.RequestClose(null));
            });
        }

        [Fact]
        public void StartUpRunsTheVersionCommandOnceWithOwnerStart()
        {
            TextWriter error = Console.Error;
            StringWriter reported = new StringWriter();
            // Console.Error is redirected to capture the thrown command's message, and the finally
            // block restores it even if the wait fails.
            Console.SetError(reported);
            lock (JsmVersionUpdateCommand.Owners) JsmVersionUpdateCommand.Owners.Clear();
            try
            {
                StartAndWait(() => { });
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Equal(new object[] { "start" }, JsmVersionUpdateCommand.Owners.ToArray());
            Assert.Equal(0, OtherCommand.Runs);
            Assert.Contains("update server down", reported.ToString());
        }
    }
}
