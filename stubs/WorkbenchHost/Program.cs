// Example host (stand-in for the workbench program): registers the add-in's start-up command as the
// workbench's manifests would, runs it at start-up, and asks the close guard before its window closes.
// It also shows 002's account binding made for the workbench (UcBindCaldebex) and reports its callbacks.
using System;
using System.Windows.Forms;
using ICSharpCode.Core;
using ICSharpCode.SharpDevelop;
using SolraTro.Bind;
using SolraTro.Service;
using TranscationManage.SaveManage;

namespace WorkbenchHost
{
    // Registered under /Workspace/ShareDevelopLoaded; the add-in runs it with Owner "start".
    class JsmVersionUpdateCommand : AbstractCommand
    {
        public static event Action<object> Ran;

        public override void Run()
        {
            Console.WriteLine("JsmVersionUpdateCommand: Owner=" + Owner);
            if (Ran != null)
                Ran(Owner);
        }
    }

    class Workbench : Form
    {
        Label status = new Label { Dock = DockStyle.Top, Height = 60 };
        Button save = new Button { Dock = DockStyle.Top, Text = "开始保存", Height = 30 };
        UcBindCaldebex bind = new UcBindCaldebex { Dock = DockStyle.Fill };

        public Workbench()
        {
            Text = "Workbench";
            Width = 420;
            Height = 620;
            Controls.Add(bind);
            Controls.Add(save);
            Controls.Add(status);
            status.Text = "等待启动命令...";
            JsmVersionUpdateCommand.Ran += owner => BeginInvoke((Action)(() => status.Text = "版本检查已运行, Owner=" + owner));
            save.Click += (s, e) =>
            {
                if (save.Text == "开始保存") { SaveManage.BeginSave(); save.Text = "完成保存"; }
                else { SaveManage.EndSave(); save.Text = "开始保存"; }
            };
            bind.bindStatusChange = state => Report("绑定状态: " + state);
            bind.bindSuccess = (userID, phone, userName) => Report("绑定成功: " + userName + " " + phone + " (" + userID + ")");
        }

        void Report(string text)
        {
            status.Text = text;
            Console.WriteLine(text);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!WorkBenchService.RequestClose(this))
            {
                e.Cancel = true;
                status.Text = "保存未完成, 不能关闭";
                Console.WriteLine("close refused: save pending");
            }
            base.OnFormClosing(e);
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // The workbench fills its user options; UcBindCaldebex puts the MAC into its QR code.
            PersonOptionService.UserInfo.Mac = DeviceInfoService.getMachineMac();
            AddInTree.Register("/Workspace/Autostart", Type.GetType("WDAutoStartManage.WDAutoStartCommand, WDAutoStartManage", true));
            AddInTree.Register("/Workspace/ShareDevelopLoaded", typeof(JsmVersionUpdateCommand));
            Workbench workbench = new Workbench();
            workbench.HandleCreated += (s, e) =>
            {
                foreach (ICommand command in AddInTree.BuildItems<ICommand>("/Workspace/Autostart", workbench, false))
                    command.Run();
            };
            Application.Run(workbench);
        }
    }
}
