using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using JsmTreeList.ExtendedTreeList.Base;
using JsmTreeList.ExtendedTreeList.Core;

namespace SolraTro
{
    partial class FrmDevice
    {
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Disposes resources used by the form.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #region Windows Forms Designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader5 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader6 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader7 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader8 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader9 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader10 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader toggleColumnHeader11 = new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDevice));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lstViewWorkList = new JsmTreeList.ListContentView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(819, 51);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "使用杰思敏行的设备";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lstViewWorkList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(819, 443);
            this.panel2.TabIndex = 1;
            // 
            // lstViewWorkList
            // 
            this.lstViewWorkList.BackColor = System.Drawing.Color.White;
            this.lstViewWorkList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            toggleColumnHeader5.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader5.Hovered = false;
            toggleColumnHeader5.Image = null;
            toggleColumnHeader5.Index = 0;
            toggleColumnHeader5.Pressed = false;
            toggleColumnHeader5.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader5.Selected = false;
            toggleColumnHeader5.ShowProgress = false;
            toggleColumnHeader5.Text = "序号";
            toggleColumnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader5.Visible = true;
            toggleColumnHeader5.Width = 60;
            toggleColumnHeader6.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader6.Hovered = false;
            toggleColumnHeader6.Image = null;
            toggleColumnHeader6.Index = 0;
            toggleColumnHeader6.Pressed = false;
            toggleColumnHeader6.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader6.Selected = false;
            toggleColumnHeader6.ShowProgress = false;
            toggleColumnHeader6.Text = "首次使用时间";
            toggleColumnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader6.Visible = true;
            toggleColumnHeader6.Width = 120;
            toggleColumnHeader7.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader7.Hovered = false;
            toggleColumnHeader7.Image = null;
            toggleColumnHeader7.Index = 0;
            toggleColumnHeader7.Pressed = false;
            toggleColumnHeader7.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader7.Selected = false;
            toggleColumnHeader7.ShowProgress = false;
            toggleColumnHeader7.Text = "名称";
            toggleColumnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader7.Visible = true;
            toggleColumnHeader7.Width = 120;
            toggleColumnHeader8.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader8.Hovered = false;
            toggleColumnHeader8.Image = null;
            toggleColumnHeader8.Index = 0;
            toggleColumnHeader8.Pressed = false;
            toggleColumnHeader8.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader8.Selected = false;
            toggleColumnHeader8.ShowProgress = false;
            toggleColumnHeader8.Text = "最后一次同步时间";
            toggleColumnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader8.Visible = true;
            toggleColumnHeader8.Width = 140;
            toggleColumnHeader9.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader9.Hovered = false;
            toggleColumnHeader9.Image = null;
            toggleColumnHeader9.Index = 0;
            toggleColumnHeader9.Pressed = false;
            toggleColumnHeader9.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader9.Selected = false;
            toggleColumnHeader9.ShowProgress = false;
            toggleColumnHeader9.Text = "设备号";
            toggleColumnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader9.Visible = true;
            toggleColumnHeader9.Width = 140;
            toggleColumnHeader10.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader10.Hovered = false;
            toggleColumnHeader10.Image = null;
            toggleColumnHeader10.Index = 0;
            toggleColumnHeader10.Pressed = false;
            toggleColumnHeader10.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader10.Selected = false;
            toggleColumnHeader10.ShowProgress = false;
            toggleColumnHeader10.Text = "别名";
            toggleColumnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            toggleColumnHeader10.Visible = true;
            toggleColumnHeader10.Width = 140;
            toggleColumnHeader11.ForeColor = System.Drawing.Color.Black;
            toggleColumnHeader11.Hovered = false;
            toggleColumnHeader11.Image = null;
            toggleColumnHeader11.Index = 0;
            toggleColumnHeader11.Pressed = false;
            toggleColumnHeader11.ScaleStyle = JsmTreeList.ExtendedTreeList.Core.ColumnScaleStyle.None;
            toggleColumnHeader11.Selected = false;
            toggleColumnHeader11.ShowProgress = false;
            toggleColumnHeader11.Text = "";
            toggleColumnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            toggleColumnHeader11.Visible = true;
            toggleColumnHeader11.Width = 60;
            this.lstViewWorkList.Columns.AddRange(new JsmTreeList.ExtendedTreeList.Core.ToggleColumnHeader[] {
            toggleColumnHeader5,
            toggleColumnHeader6,
            toggleColumnHeader7,
            toggleColumnHeader8,
            toggleColumnHeader9,
            toggleColumnHeader10,
            toggleColumnHeader11});
            this.lstViewWorkList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewWorkList.DropNode = null;
            this.lstViewWorkList.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstViewWorkList.ForeColor = System.Drawing.Color.Black;
            this.lstViewWorkList.HeaderColor = System.Drawing.Color.White;
            this.lstViewWorkList.HeaderMenu = null;
            this.lstViewWorkList.ItemHeight = 36;
            this.lstViewWorkList.ItemMenu = null;
            this.lstViewWorkList.Location = new System.Drawing.Point(0, 0);
            this.lstViewWorkList.MultiSelect = true;
            this.lstViewWorkList.MultiSelectMode = JsmTreeList.ExtendedTreeList.Base.MultiSelectMode.NormalMulti;
            this.lstViewWorkList.Name = "lstViewWorkList";
            this.lstViewWorkList.RowExpandColor = System.Drawing.Color.LightGray;
            this.lstViewWorkList.RowSelectColor = System.Drawing.Color.Gainsboro;
            this.lstViewWorkList.RowSelectForeColor = System.Drawing.Color.Black;
            this.lstViewWorkList.RowSpliteColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkList.RowTrackColor = System.Drawing.Color.WhiteSmoke;
            this.lstViewWorkList.SelectedNode = null;
            this.lstViewWorkList.SeparateLine = true;
            this.lstViewWorkList.Size = new System.Drawing.Size(819, 443);
            this.lstViewWorkList.SmallImageList = this.imageList1;
            this.lstViewWorkList.StateImageList = null;
            this.lstViewWorkList.TabIndex = 4;
            this.lstViewWorkList.Text = "listContentView1";
            this.lstViewWorkList.ImageMouseClick += new JsmTreeList.ListColumnImageEventHandler(this.lstViewWorkList_ImageMouseClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iphone_9.4020618556701px_1170481_easyicon.net.png");
            this.imageList1.Images.SetKeyName(1, "android_16px_1110302_easyicon.net.png");
            this.imageList1.Images.SetKeyName(2, "computer_22.204081632653px_1156765_easyicon.net.png");
            this.imageList1.Images.SetKeyName(3, "edit_16px_1188039_easyicon.net.png");
            // 
            // FrmDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(819, 494);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmDevice";
            this.Text = "设备管理";
            this.Load += new System.EventHandler(this.FrmDevice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private JsmTreeList.ListContentView lstViewWorkList;
        private System.Windows.Forms.ImageList imageList1;
    }

}
