/*
 * Lays out the folder-comparison view of the results form. Two TreeListView controls are created,
 * each given a narrow right-aligned header showing the last-write time and length and a wide empty
 * header. The left tree is docked into Panel1 of splitContainer1 and the right tree into Panel2.
 * The file also declares the form's Status enumeration and a set of delegate types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DifferenceEngine;
using CompateTreeEffect.Forms;
using System.Linq.Expressions;
using System.Xml.Schema;

namespace QuadaNor
{
    public partial class Results
        : Form
    {
        #region Flags and Enumerations

        /// <summary>
        /// None is declared first, so a Status field that was never assigned holds None (value 0).
        /// </summary>
        public enum Status { None, TwoCompare, TwoMerge, ThreeCompare, ThreeMerge, TwoFolderCp, TwoFolderMg }

        #endregion
        /// <summary>
        /// 文件夹比较时初始化和布局组件
        /// </summary>
        private void InitializeFolderCompareComponent()
        {
            // Each call creates new tree controls and adds them to the split container panels;
            // both trees use iconFolder as their small image list.
            TreeLeft = new CompateTreeEffect.Forms.TreeListView();
            TreeRight = new CompateTreeEffect.Forms.TreeListView();
            // TreeLeft
            this.TreeLeft.MultiSelect = true;
            this.TreeRight.MultiSelect = true;
            this.TreeLeft.EditStyle = true;
            this.TreeRight.EditStyle = true;
            // Location and Size give a starting geometry only; setting Dock to Fill further down
            // makes each tree fill its panel.
            this.TreeLeft.Location = new System.Drawing.Point(0, 0);
            this.TreeLeft.Name = "treeLeft";
            this.TreeLeft.Size = new System.Drawing.Size(121, 97);
            this.TreeLeft.TabIndex = 0;
            this.TreeLeft.BackColor = SystemColors.Window;
            
            // treeRight
            this.TreeRight.Location = new System.Drawing.Point(0, 0);
            this.TreeRight.Name = "treeRight";
            this.TreeRight.Size = new System.Drawing.Size(121, 97);
            this.TreeRight.TabIndex = 0;
            this.TreeRight.BackColor = SystemColors.Window;
            // TreeColumnHeaderLeft
            this.toggleColumnHeader1.Hovered = false;
            this.toggleColumnHeader1.Index = 0;
            this.toggleColumnHeader1.Pressed = false;
            this.toggleColumnHeader1.ScaleStyle = ColumnScaleStyle.Slide;
            this.toggleColumnHeader1.Selected = false;
            // The header text is built once from lvSourceLastWriteTime and lvSourceLength as they
            // stand at this moment, followed by a bytes suffix; later changes to those values
            // reach the header only if the text is set again.
            this.toggleColumnHeader1.Text = lvSourceLastWriteTime + "   " + lvSourceLength + "字节";
            this.toggleColumnHeader1.TextAlign = HorizontalAlignment.Right;
            this.toggleColumnHeader1.Visible = true;
            // The 78-wide first column carries the time and size text; the 800-wide second column
            // is left-aligned and starts empty.
            this.toggleColumnHeader1.Width = 78;
            this.toggleColumnHeader1a.Hovered = false;
            this.toggleColumnHeader1a.Index = 0;
            this.toggleColumnHeader1a.Pressed = false;
            this.toggleColumnHeader1a.ScaleStyle = ColumnScaleStyle.Slide;
            this.toggleColumnHeader1a.Selected = false;
            this.toggleColumnHeader1a.Text = "";
            this.toggleColumnHeader1a.TextAlign = HorizontalAlignment.Left;
            this.toggleColumnHeader1a.Visible = true;
            this.toggleColumnHeader1a.Width = 800;
            // Tree Columns
            this.TreeLeft.Columns.AddRange(new CompateTreeEffect.Forms.ToggleColumnHeader[] {
            this.toggleColumnHeader1,
            this.toggleColumnHeader1a});
            this.TreeLeft.Columns[0].TextAlign = HorizontalAlignment.Right;
            
            this.TreeLeft.SmallImageList = this.iconFolder;
            this.TreeLeft.RowSelectColor = Color.Transparent;
            this.TreeLeft.RowSelectBrush = SystemBrushes.WindowText;
            this.TreeLeft.Dock = DockStyle.Fill;
            // Left tree in Panel1 and right tree in Panel2, matching the source and destination
            // header texts.
            this.splitContainer1.Panel1.Controls.Add(this.TreeLeft);
            // TreeColumnHeaderRight
            this.toggleColumnHeader4.Hovered = false;
            this.toggleColumnHeader4.Index = 0;
            this.toggleColumnHeader4.Pressed = false;
            this.toggleColumnHeader4.ScaleStyle = ColumnScaleStyle.Slide;
            this.toggleColumnHeader4.Selected = false;
            // Same layout as the left headers, built instead from lvDestinationLastWriteTime and
            // lvDestinationLength.
            this.toggleColumnHeader4.Text = lvDestinationLastWriteTime + "   " + lvDestinationLength + "字节";
            this.toggleColumnHeader4.TextAlign = HorizontalAlignment.Right;
            this.toggleColumnHeader4.Visible = true;
            this.toggleColumnHeader4.Width = 78;
            this.toggleColumnHeader4a.Hovered = false;
            this.toggleColumnHeader4a.Index = 0;
            this.toggleColumnHeader4a.Pressed = false;
            this.toggleColumnHeader4a.ScaleStyle = ColumnScaleStyle.Slide;
            this.toggleColumnHeader4a.Selected = false;
            this.toggleColumnHeader4a.Text = "";
            this.toggleColumnHeader4a.TextAlign = HorizontalAlignment.Left;
            this.toggleColumnHeader4a.Visible = true;
            this.toggleColumnHeader4a.Width = 800;
            // Tree Columns
            this.TreeRight.Columns.AddRange(new CompateTreeEffect.Forms.ToggleColumnHeader[] {
            this.toggleColumnHeader4,
            this.toggleColumnHeader4a});
            this.TreeRight.Columns[0].TextAlign = HorizontalAlignment.Right;
            
            this.TreeRight.SmallImageList = this.iconFolder;
            this.TreeRight.RowSelectColor = Color.Transparent;
            this.TreeRight.RowSelectBrush = SystemBrushes.WindowText;
            this.TreeRight.Dock = DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(this.TreeRight);
        }

        #region Delegates

        /// <summary>
        /// Delegate types for the form, each wrapping a method with the listed parameters, such as
        /// a TreeListView and a Color for the two color setters; GetLineStringCallback is the only
        /// one that returns a value, a string.
        /// </summary>
        delegate void CursorDefaultCallback();
        delegate void CursorWaitCallback();
        private delegate void SetProcessCallback(int Length);
        delegate void SetTextColorCallback( TreeListView rtb, Color TextColor );
        delegate void SetBackColorCallback( TreeListView rtb, Color BackColor );
        delegate void SetTextCallback(TreeListView rtb, StringBuilder SSetText, ArrowTo arrow);
        private delegate void SetStatusPropertyCallback(int Maximum);
        private delegate void HideStatusItemCallback();
        private delegate void SetCursorCallback(Cursor cursor);
        private delegate void SetLableTextCallback(string text);

        delegate string GetLineStringCallback(TreeListView richtextbox, int line);
        private delegate void AdjustTreeScrollBarCallback(TreeListView tree);

        #endregion
    }
}
