/*
 * Starts the app with the first command-line argument, or an empty string, passed to the binding
 * form. The form is shown non-modally while an Idle handler ends the process once the form has
 * been disposed; a form that survives Show gets a normal message loop.
 */
using System;
using System.Windows.Forms;

namespace SolraTro
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：SolraTro.exe [userID]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            FrmBindCaldebexUser frmBind = new FrmBindCaldebexUser(args.Length > 0 ? args[0] : "");
            // 已绑定的用户：主界面在本窗体的 Load 中以对话框运行，关闭后本窗体也已关闭，不再进入消息循环。
            // Mono 上 Application.Exit 只结束最内层的消息循环，已关闭的外层对话框（切换用户账号时的主界面、登陆验证）的循环不再结束：本窗体关闭后结束进程
            EventHandler exitProcess = delegate { if (frmBind.IsDisposed) Environment.Exit(0); };
            Application.Idle += exitProcess;
            frmBind.Show();
            // Removed before Application.Run so later idle periods cannot end the process.
            Application.Idle -= exitProcess;
            if (!frmBind.IsDisposed) Application.Run(frmBind);
        }
    }
}
