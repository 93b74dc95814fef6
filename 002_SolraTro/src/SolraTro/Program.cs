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
            Application.Run(new FrmBindCaldebexUser(args.Length > 0 ? args[0] : ""));
        }
    }
}
