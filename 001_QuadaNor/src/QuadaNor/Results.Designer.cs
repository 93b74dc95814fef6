namespace QuadaNor
{
    partial class Results
    {
        private System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 工具ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 另存为2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 对比报告HTMLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSplitButton UndoToolButton;
        private System.Windows.Forms.ToolStripSplitButton RedoToolButton;
        private System.Windows.Forms.ToolStripButton compareFucntiontoolStripButton2;
        private System.Windows.Forms.ToolStripButton BrowserInAssociation;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.对比报告HTMLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重载对比ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.剪切ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.查找ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.视图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示所有ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示不同ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.显示相同ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.上一个变化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下一个变化ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.对比该函数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.对比选中代码ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.排列ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.孤立ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.UndoToolButton = new System.Windows.Forms.ToolStripSplitButton();
            this.RedoToolButton = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.CutButton = new System.Windows.Forms.ToolStripButton();
            this.copy = new System.Windows.Forms.ToolStripButton();
            this.Paste = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator19 = new System.Windows.Forms.ToolStripSeparator();
            this.FileCompareSetButton = new System.Windows.Forms.ToolStripSplitButton();
            this.C_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Vb_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Java_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.DelphiSource_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.DelphiForms_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Html_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Xml_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Python_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Csv_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.RegistryDump_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.Txt_Rules = new System.Windows.Forms.ToolStripMenuItem();
            this.EverythingElse = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator20 = new System.Windows.Forms.ToolStripSeparator();
            this.ShowAll = new System.Windows.Forms.ToolStripButton();
            this.ShowDifferent = new System.Windows.Forms.ToolStripButton();
            this.ShowSame = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.PreBlock = new System.Windows.Forms.ToolStripButton();
            this.NextBlock = new System.Windows.Forms.ToolStripButton();
            this.FindOrReplace = new System.Windows.Forms.ToolStripButton();
            this.compareSorttoolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.IsolatetoolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.compareFucntiontoolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.BrowserInAssociation = new System.Windows.Forms.ToolStripButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtLeftPath = new System.Windows.Forms.TextBox();
            this.txtRightPath = new System.Windows.Forms.TextBox();
            this.lblLeftPath = new System.Windows.Forms.Label();
            this.lblRightPath = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.锁定文件1toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.保存文件1toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.打开左边文件toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.锁定文件2toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.保存文件2toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.打开右边文件toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txtEditLeft = new System.Windows.Forms.TextBox();
            this.txtEditRight = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolstriplblChangeInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.剪切ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.复制ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.粘贴ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.查找ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.iconFolder = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.编辑ToolStripMenuItem,
            this.视图ToolStripMenuItem,
            this.工具ToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存ToolStripMenuItem1,
            this.另存为ToolStripMenuItem1,
            this.另存为1ToolStripMenuItem,
            this.另存为2ToolStripMenuItem,
            this.toolStripSeparator11,
            this.对比报告HTMLToolStripMenuItem,
            this.重载对比ToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            this.保存ToolStripMenuItem1.Name = "保存ToolStripMenuItem1";
            this.保存ToolStripMenuItem1.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
            this.保存ToolStripMenuItem1.Text = "保存(&S)";
            this.保存ToolStripMenuItem1.Click += new System.EventHandler(this.保存ToolStripMenuItem1_Click);
            this.另存为ToolStripMenuItem1.Name = "另存为ToolStripMenuItem1";
            this.另存为ToolStripMenuItem1.Text = "另存为(&A)...";
            this.另存为ToolStripMenuItem1.Click += new System.EventHandler(this.另存为ToolStripMenuItem1_Click);
            this.另存为1ToolStripMenuItem.Name = "另存为1ToolStripMenuItem";
            this.另存为1ToolStripMenuItem.Text = "左边文件另存为...";
            this.另存为1ToolStripMenuItem.Click += new System.EventHandler(this.另存为1ToolStripMenuItem_Click);
            this.另存为2ToolStripMenuItem.Name = "另存为2ToolStripMenuItem";
            this.另存为2ToolStripMenuItem.Text = "右边文件另存为...";
            this.另存为2ToolStripMenuItem.Click += new System.EventHandler(this.另存为2ToolStripMenuItem_Click);
            this.对比报告HTMLToolStripMenuItem.Name = "对比报告HTMLToolStripMenuItem";
            this.对比报告HTMLToolStripMenuItem.Text = "对比报告(HTML)";
            this.对比报告HTMLToolStripMenuItem.Click += new System.EventHandler(this.对比报告HTMLToolStripMenuItem_Click);
            // 重载对比ToolStripMenuItem.Click is attached in AddTreeEvent once a comparison is loaded.
            this.重载对比ToolStripMenuItem.Name = "重载对比ToolStripMenuItem";
            this.重载对比ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.重载对比ToolStripMenuItem.Text = "重载对比";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "退出(&X)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // 编辑ToolStripMenuItem
            // 
            this.编辑ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.剪切ToolStripMenuItem,
            this.复制ToolStripMenuItem,
            this.粘贴ToolStripMenuItem,
            this.删除ToolStripMenuItem,
            this.toolStripSeparator10,
            this.查找ToolStripMenuItem});
            this.编辑ToolStripMenuItem.Name = "编辑ToolStripMenuItem";
            this.编辑ToolStripMenuItem.Text = "编辑(&E)";
            this.剪切ToolStripMenuItem.Name = "剪切ToolStripMenuItem";
            this.剪切ToolStripMenuItem.Text = "剪切(&T)";
            this.剪切ToolStripMenuItem.Click += new System.EventHandler(this.剪切ToolStripMenuItem1_Click);
            this.复制ToolStripMenuItem.Name = "复制ToolStripMenuItem";
            this.复制ToolStripMenuItem.Text = "复制(&C)";
            this.复制ToolStripMenuItem.Click += new System.EventHandler(this.复制ToolStripMenuItem1_Click);
            this.粘贴ToolStripMenuItem.Name = "粘贴ToolStripMenuItem";
            this.粘贴ToolStripMenuItem.Text = "粘贴(&P)";
            this.粘贴ToolStripMenuItem.Click += new System.EventHandler(this.粘贴ToolStripMenuItem1_Click);
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Text = "删除(&D)";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            this.查找ToolStripMenuItem.Name = "查找ToolStripMenuItem";
            this.查找ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F;
            this.查找ToolStripMenuItem.Text = "查找(&F)...";
            this.查找ToolStripMenuItem.Click += new System.EventHandler(this.查找ToolStripMenuItem1_Click);
            // 
            // 视图ToolStripMenuItem
            // 
            this.视图ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.显示所有ToolStripMenuItem,
            this.显示不同ToolStripMenuItem,
            this.显示相同ToolStripMenuItem,
            this.toolStripSeparator14,
            this.上一个变化ToolStripMenuItem,
            this.下一个变化ToolStripMenuItem});
            this.视图ToolStripMenuItem.Name = "视图ToolStripMenuItem";
            this.视图ToolStripMenuItem.Text = "视图(&V)";
            this.显示所有ToolStripMenuItem.Checked = true;
            this.显示所有ToolStripMenuItem.Name = "显示所有ToolStripMenuItem";
            this.显示所有ToolStripMenuItem.Text = "显示所有";
            this.显示所有ToolStripMenuItem.Click += new System.EventHandler(this.ShowAll_Click);
            this.显示不同ToolStripMenuItem.Name = "显示不同ToolStripMenuItem";
            this.显示不同ToolStripMenuItem.Text = "显示不同";
            this.显示不同ToolStripMenuItem.Click += new System.EventHandler(this.ShowDifferent_Click);
            this.显示相同ToolStripMenuItem.Name = "显示相同ToolStripMenuItem";
            this.显示相同ToolStripMenuItem.Text = "显示相同";
            this.显示相同ToolStripMenuItem.Click += new System.EventHandler(this.ShowSame_Click);
            this.上一个变化ToolStripMenuItem.Name = "上一个变化ToolStripMenuItem";
            this.上一个变化ToolStripMenuItem.Text = "上一个变化";
            this.上一个变化ToolStripMenuItem.Click += new System.EventHandler(this.PreBlock_Click);
            this.下一个变化ToolStripMenuItem.Name = "下一个变化ToolStripMenuItem";
            this.下一个变化ToolStripMenuItem.Text = "下一个变化";
            this.下一个变化ToolStripMenuItem.Click += new System.EventHandler(this.NextBlock_Click);
            // 
            // 工具ToolStripMenuItem
            // 
            this.工具ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.对比该函数ToolStripMenuItem,
            this.对比选中代码ToolStripMenuItem,
            this.排列ToolStripMenuItem,
            this.孤立ToolStripMenuItem});
            this.工具ToolStripMenuItem.Name = "工具ToolStripMenuItem";
            this.工具ToolStripMenuItem.Text = "工具(&T)";
            this.对比该函数ToolStripMenuItem.Name = "对比该函数ToolStripMenuItem";
            this.对比该函数ToolStripMenuItem.Text = "对比该函数";
            this.对比该函数ToolStripMenuItem.Click += new System.EventHandler(this.对比该函数ToolStripMenuItem_Click);
            this.对比选中代码ToolStripMenuItem.Name = "对比选中代码ToolStripMenuItem";
            this.对比选中代码ToolStripMenuItem.Text = "对比选中代码";
            this.对比选中代码ToolStripMenuItem.Click += new System.EventHandler(this.对比选中代码ToolStripMenuItem_Click);
            this.排列ToolStripMenuItem.Name = "排列ToolStripMenuItem";
            this.排列ToolStripMenuItem.Text = "排列";
            this.排列ToolStripMenuItem.Click += new System.EventHandler(this.排列ToolStripMenuItem_Click);
            this.孤立ToolStripMenuItem.Name = "孤立ToolStripMenuItem";
            this.孤立ToolStripMenuItem.Text = "孤立";
            this.孤立ToolStripMenuItem.Click += new System.EventHandler(this.孤立ToolStripMenuItem_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UndoToolButton,
            this.RedoToolButton,
            this.toolStripSeparator13,
            this.CutButton,
            this.copy,
            this.Paste,
            this.toolStripSeparator19,
            this.FileCompareSetButton,
            this.toolStripSeparator20,
            this.ShowAll,
            this.ShowDifferent,
            this.ShowSame,
            this.toolStripSeparator7,
            this.PreBlock,
            this.NextBlock,
            this.FindOrReplace,
            this.compareSorttoolStripButton2,
            this.IsolatetoolStripButton1,
            this.compareFucntiontoolStripButton2,
            this.BrowserInAssociation});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1000, 25);
            this.toolStrip1.TabIndex = 1;
            this.UndoToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.UndoToolButton.Name = "UndoToolButton";
            this.UndoToolButton.Text = "撤销";
            this.UndoToolButton.ButtonClick += new System.EventHandler(this.UndoToolButton_ButtonClick);
            this.UndoToolButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.UndoToolButton_DropDownItemClicked);
            this.RedoToolButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.RedoToolButton.Name = "RedoToolButton";
            this.RedoToolButton.Text = "重做";
            this.RedoToolButton.ButtonClick += new System.EventHandler(this.RedoToolButton_ButtonClick);
            this.RedoToolButton.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.RedoToolButton_DropDownItemClicked);
            this.CutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.CutButton.Name = "CutButton";
            this.CutButton.Text = "剪切";
            this.CutButton.Click += new System.EventHandler(this.CutButton_Click);
            this.copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.copy.Name = "copy";
            this.copy.Text = "复制";
            this.copy.Click += new System.EventHandler(this.copy_Click);
            this.Paste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Paste.Name = "Paste";
            this.Paste.Text = "粘贴";
            this.Paste.Click += new System.EventHandler(this.Paste_Click);
            // 
            // FileCompareSetButton
            // 
            this.FileCompareSetButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FileCompareSetButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.C_Rules,
            this.Vb_Rules,
            this.Java_Rules,
            this.DelphiSource_Rules,
            this.DelphiForms_Rules,
            this.Html_Rules,
            this.Xml_Rules,
            this.Python_Rules,
            this.Csv_Rules,
            this.RegistryDump_Rules,
            this.Txt_Rules,
            this.EverythingElse});
            this.FileCompareSetButton.Name = "FileCompareSetButton";
            this.FileCompareSetButton.Text = "比较规则";
            this.FileCompareSetButton.ButtonClick += new System.EventHandler(this.FileCompareSetButton_ButtonClick);
            this.C_Rules.Name = "C_Rules";
            this.C_Rules.Text = "C/C++/C#";
            this.Vb_Rules.Name = "Vb_Rules";
            this.Vb_Rules.Text = "Visual Basic";
            this.Java_Rules.Name = "Java_Rules";
            this.Java_Rules.Text = "Java";
            this.DelphiSource_Rules.Name = "DelphiSource_Rules";
            this.DelphiSource_Rules.Text = "Delphi 源文件";
            this.DelphiForms_Rules.Name = "DelphiForms_Rules";
            this.DelphiForms_Rules.Text = "Delphi 窗体";
            this.Html_Rules.Name = "Html_Rules";
            this.Html_Rules.Text = "HTML";
            this.Xml_Rules.Name = "Xml_Rules";
            this.Xml_Rules.Text = "XML";
            this.Python_Rules.Name = "Python_Rules";
            this.Python_Rules.Text = "Python";
            this.Csv_Rules.Name = "Csv_Rules";
            this.Csv_Rules.Text = "CSV";
            this.RegistryDump_Rules.Name = "RegistryDump_Rules";
            this.RegistryDump_Rules.Text = "注册表/INI";
            this.Txt_Rules.Name = "Txt_Rules";
            this.Txt_Rules.Text = "文本文件";
            this.EverythingElse.Name = "EverythingElse";
            this.EverythingElse.Text = "其他文件";
            // 
            // ShowAll ... BrowserInAssociation
            // 
            this.ShowAll.Checked = true;
            this.ShowAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ShowAll.Name = "ShowAll";
            this.ShowAll.Text = "显示所有";
            this.ShowAll.Click += new System.EventHandler(this.ShowAll_Click);
            this.ShowDifferent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ShowDifferent.Name = "ShowDifferent";
            this.ShowDifferent.Text = "显示不同";
            this.ShowDifferent.Click += new System.EventHandler(this.ShowDifferent_Click);
            this.ShowSame.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.ShowSame.Name = "ShowSame";
            this.ShowSame.Text = "显示相同";
            this.ShowSame.Click += new System.EventHandler(this.ShowSame_Click);
            this.PreBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.PreBlock.Name = "PreBlock";
            this.PreBlock.Text = "上一个";
            this.PreBlock.ToolTipText = "上一个变化";
            this.PreBlock.Click += new System.EventHandler(this.PreBlock_Click);
            this.NextBlock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.NextBlock.Name = "NextBlock";
            this.NextBlock.Text = "下一个";
            this.NextBlock.ToolTipText = "下一个变化";
            this.NextBlock.Click += new System.EventHandler(this.NextBlock_Click);
            this.FindOrReplace.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.FindOrReplace.Name = "FindOrReplace";
            this.FindOrReplace.Text = "查找";
            this.FindOrReplace.Click += new System.EventHandler(this.FindOrReplace_Click);
            this.compareSorttoolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.compareSorttoolStripButton2.Name = "compareSorttoolStripButton2";
            this.compareSorttoolStripButton2.Text = "排列";
            this.compareSorttoolStripButton2.Click += new System.EventHandler(this.compareSorttoolStripButton2_Click);
            this.IsolatetoolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.IsolatetoolStripButton1.Name = "IsolatetoolStripButton1";
            this.IsolatetoolStripButton1.Text = "孤立";
            this.IsolatetoolStripButton1.Click += new System.EventHandler(this.IsolatetoolStripButton1_Click);
            this.compareFucntiontoolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.compareFucntiontoolStripButton2.Name = "compareFucntiontoolStripButton2";
            this.compareFucntiontoolStripButton2.Text = "对比该函数";
            this.compareFucntiontoolStripButton2.Click += new System.EventHandler(this.compareFucntiontoolStripButton2_Click);
            this.BrowserInAssociation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.BrowserInAssociation.Name = "BrowserInAssociation";
            this.BrowserInAssociation.Text = "对比报告";
            this.BrowserInAssociation.Click += new System.EventHandler(this.BrowserInAssociation_Click);
            // 
            // panel1: the two file paths, each followed by its lock, save and open-folder buttons
            // 
            this.panel1.Controls.Add(this.txtLeftPath);
            this.panel1.Controls.Add(this.toolStrip2);
            this.panel1.Controls.Add(this.txtRightPath);
            this.panel1.Controls.Add(this.toolStrip3);
            this.panel1.Controls.Add(this.lblLeftPath);
            this.panel1.Controls.Add(this.lblRightPath);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 49);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1000, 28);
            this.panel1.TabIndex = 2;
            this.panel1.SizeChanged += new System.EventHandler(this.panel9_SizeChanged);
            this.txtLeftPath.Location = new System.Drawing.Point(0, 3);
            this.txtLeftPath.Name = "txtLeftPath";
            this.txtLeftPath.ReadOnly = true;
            this.txtLeftPath.Size = new System.Drawing.Size(340, 21);
            this.txtLeftPath.TabStop = false;
            this.txtRightPath.Location = new System.Drawing.Point(490, 3);
            this.txtRightPath.Name = "txtRightPath";
            this.txtRightPath.ReadOnly = true;
            this.txtRightPath.Size = new System.Drawing.Size(340, 21);
            this.txtRightPath.TabStop = false;
            this.lblLeftPath.Name = "lblLeftPath";
            this.lblLeftPath.Visible = false;
            this.lblRightPath.Name = "lblRightPath";
            this.lblRightPath.Visible = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.锁定文件1toolStripButton1,
            this.保存文件1toolStripButton1,
            this.打开左边文件toolStripButton1});
            this.toolStrip2.Location = new System.Drawing.Point(350, 1);
            this.toolStrip2.Name = "toolStrip2";
            this.锁定文件1toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.锁定文件1toolStripButton1.Name = "锁定文件1toolStripButton1";
            this.锁定文件1toolStripButton1.Text = "锁定";
            this.锁定文件1toolStripButton1.ToolTipText = "锁定";
            this.锁定文件1toolStripButton1.Click += new System.EventHandler(this.锁定文件1toolStripButton1_Click);
            this.保存文件1toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.保存文件1toolStripButton1.Name = "保存文件1toolStripButton1";
            this.保存文件1toolStripButton1.Text = "保存";
            this.保存文件1toolStripButton1.ToolTipText = "保存左边文件";
            this.保存文件1toolStripButton1.Click += new System.EventHandler(this.保存文件1toolStripButton1_Click);
            this.打开左边文件toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.打开左边文件toolStripButton1.Name = "打开左边文件toolStripButton1";
            this.打开左边文件toolStripButton1.Text = "目录";
            this.打开左边文件toolStripButton1.ToolTipText = "打开左边文件所在目录";
            this.打开左边文件toolStripButton1.Click += new System.EventHandler(this.打开左边文件toolStripButton1_Click);
            this.toolStrip3.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.锁定文件2toolStripButton1,
            this.保存文件2toolStripButton1,
            this.打开右边文件toolStripButton2});
            this.toolStrip3.Location = new System.Drawing.Point(840, 1);
            this.toolStrip3.Name = "toolStrip3";
            this.锁定文件2toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.锁定文件2toolStripButton1.Name = "锁定文件2toolStripButton1";
            this.锁定文件2toolStripButton1.Text = "锁定";
            this.锁定文件2toolStripButton1.ToolTipText = "锁定";
            this.锁定文件2toolStripButton1.Click += new System.EventHandler(this.锁定文件2toolStripButton1_Click);
            this.保存文件2toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.保存文件2toolStripButton1.Name = "保存文件2toolStripButton1";
            this.保存文件2toolStripButton1.Text = "保存";
            this.保存文件2toolStripButton1.ToolTipText = "保存右边文件";
            this.保存文件2toolStripButton1.Click += new System.EventHandler(this.保存文件2toolStripButton1_Click);
            this.打开右边文件toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.打开右边文件toolStripButton2.Name = "打开右边文件toolStripButton2";
            this.打开右边文件toolStripButton2.Text = "目录";
            this.打开右边文件toolStripButton2.ToolTipText = "打开右边文件所在目录";
            this.打开右边文件toolStripButton2.Click += new System.EventHandler(this.打开右边文件toolStripButton2_Click);
            // 
            // panel2: the two panes (splitContainer1) and the difference ruler (panel3)
            // 
            this.panel2.Controls.Add(this.splitContainer1);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.TabIndex = 3;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Size = new System.Drawing.Size(960, 500);
            this.splitContainer1.SplitterDistance = 478;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer2_SplitterMoved);
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(40, 500);
            this.panel3.TabIndex = 1;
            this.panel3.Paint += new System.Windows.Forms.PaintEventHandler(this.panel3_Paint);
            this.panel3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel3_MouseDown);
            // 
            // panel4: the current line of each side
            // 
            this.panel4.Controls.Add(this.txtEditRight);
            this.panel4.Controls.Add(this.txtEditLeft);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1000, 42);
            this.panel4.TabIndex = 4;
            this.txtEditLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEditLeft.Name = "txtEditLeft";
            this.txtEditLeft.ReadOnly = true;
            this.txtEditLeft.TabStop = false;
            this.txtEditRight.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtEditRight.Name = "txtEditRight";
            this.txtEditRight.ReadOnly = true;
            this.txtEditRight.TabStop = false;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1,
            this.toolstriplblChangeInfo});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.TabIndex = 5;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Visible = false;
            this.toolstriplblChangeInfo.Name = "toolstriplblChangeInfo";
            // 
            // contextMenuStrip1: the in-place editor's menu
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.剪切ToolStripMenuItem1,
            this.复制ToolStripMenuItem1,
            this.粘贴ToolStripMenuItem1,
            this.toolStripSeparator1,
            this.查找ToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.剪切ToolStripMenuItem1.Name = "剪切ToolStripMenuItem1";
            this.剪切ToolStripMenuItem1.Text = "剪切";
            this.剪切ToolStripMenuItem1.Click += new System.EventHandler(this.剪切ToolStripMenuItem1_Click);
            this.复制ToolStripMenuItem1.Name = "复制ToolStripMenuItem1";
            this.复制ToolStripMenuItem1.Text = "复制";
            this.复制ToolStripMenuItem1.Click += new System.EventHandler(this.复制ToolStripMenuItem1_Click);
            this.粘贴ToolStripMenuItem1.Name = "粘贴ToolStripMenuItem1";
            this.粘贴ToolStripMenuItem1.Text = "粘贴";
            this.粘贴ToolStripMenuItem1.Click += new System.EventHandler(this.粘贴ToolStripMenuItem1_Click);
            this.查找ToolStripMenuItem1.Name = "查找ToolStripMenuItem1";
            this.查找ToolStripMenuItem1.Text = "查找";
            this.查找ToolStripMenuItem1.Click += new System.EventHandler(this.查找ToolStripMenuItem1_Click);
            // 
            // timer1: starts the drawing thread once TwoCompare has enabled it
            // 
            this.timer1.Interval = 100;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // iconFolder: 0 = copy to the right, 1 = copy to the left (blank placeholders)
            // 
            this.iconFolder.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.iconFolder.ImageSize = new System.Drawing.Size(16, 16);
            this.iconFolder.Images.Add(new System.Drawing.Bitmap(16, 16));
            this.iconFolder.Images.Add(new System.Drawing.Bitmap(16, 16));
            // 
            // Results
            // 
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Results";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "文件比较";
            this.Load += new System.EventHandler(this.Results_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Results_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
