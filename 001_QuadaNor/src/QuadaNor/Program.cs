/*
 * Opens the comparison window from the command line: unless the first two arguments name existing
 * files, it shows a message and exits; otherwise it loads both full paths into a Results form and
 * runs it.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace QuadaNor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：QuadaNor.exe 左边文件 右边文件
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args.Length < 2)
            {
                MessageBox.Show("用法: QuadaNor.exe 左边文件 右边文件", "文件对比");
                return;
            }
            // Arguments past the second are ignored.
            for (int i = 0; i < 2; i++)
            {
                if (!File.Exists(args[i]))
                {
                    MessageBox.Show("文件不存在:\n" + args[i], "文件对比");
                    return;
                }
            }

            Results result = new Results();
            result.Text = "两方文件比较";
            // The paths are loaded before Application.Run shows the form.
            result.TwoCompare(Path.GetFullPath(args[0]), Path.GetFullPath(args[1]));
            Application.Run(result);
        }
    }
}
