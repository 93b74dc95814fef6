/*
 * Shows the rows returned by CaldebexPersonData in a three-column list of name, description and
 * Gantt style, and lets the user change a person's avatar or Gantt style from the context menu.
 * The constructor loads the Gantt style store before anything is shown. On Load, the avatar
 * submenu is built from the default picture folder, then LoadDataWithType fetches the rows for the
 * current view and rebuilds the nodes. UpdateNodeInfo dresses every node during a load and is
 * called again for one node after a menu action. A saved Gantt style is written to SQLite, redrawn
 * on its node and passed to UpdatePersonGanttStyle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using JsmPublicControl;
using System.Web.Script.Serialization;
using System.IO;
using System.Drawing.Drawing2D;
using Newtonsoft.Json;
using SolraTro.DB;
using SolraTro.TreeListHelper;
using JsmTreeList.ExtendedTreeList.Core;

using SolraTro.Service;

namespace SolraTro.Phone
{
    public partial class UcPersonList : UserControl
    {
        SqliteDBService sqliteDBService;
        CaldebexPersonData caldebexDataService = null;

        #region hanle events
        #endregion

        public UcPersonList(SqliteDBService sqliteDBService, CaldebexPersonData caldebexDataService)
        {
            InitializeComponent();
            this.sqliteDBService = sqliteDBService;
            this.caldebexDataService = caldebexDataService;
            // Fills the static Gantt style store before any GetPersonGanttConfig lookup in
            // UpdateNodeInfo; the first list load comes later, in the Load handler.
            CaldebexPersonGanttStyleConfig.LoadPersonGanttConfig(sqliteDBService);
            this.Load += new EventHandler(UcPersonList_Load);
            // Clicking an image cell can open the same style dialog as the context menu; see
            // lstViewWorkList_ImageMouseClick.
            lstViewWorkList.ImageMouseClick +=new JsmTreeList.ListColumnImageEventHandler(lstViewWorkList_ImageMouseClick);
        }

        void UcPersonList_Load(object sender, EventArgs e)
        {
            // The avatar submenu is built first. The list is then loaded with the current view
            // fields, which are either their defaults or whatever a caller set before the control
            // was shown.
            LoadDefaultUserPic();
            LoadDataWithType(currentUIType, currentUIName, currentUIValue);
        }
        
        public string currentUIName = "好友通讯录";      //好友通讯录，阿里巴巴等
        public string currentUIType = CaldebexPersonData.UI_Type_Person_All;  //All, Company, Tag
        /// <summary>
        /// Only currentUIType and this value are passed to GetPersonList to choose the rows;
        /// currentUIName is stored but takes no part in the query.
        /// </summary>
        public string currentUIValue = CaldebexPersonData.UI_Type_Person_All;  //人员完整查询（包含标签关联）SQL,标签

        public Dictionary<string, string> currentSortRule = new Dictionary<string, string>();     //工作清单上的组
        public Dictionary<string, string> tempSortRule = new Dictionary<string, string>();        //临时排序组，在拖动中使用

        #region 显示通讯录
        /// <summary>
        /// Replaces the current view and reloads at once. The fields keep these values, so the
        /// parameterless overload and later reloads show the same view.
        /// </summary>
        public void LoadDataWithType(string uiType, string uiName, string uiValue)
        {
            this.currentUIType = uiType;
            this.currentUIName = uiName;
            this.currentUIValue = uiValue;
            LoadLstWorkList();
        }

        public void LoadDataWithType()
        {
            LoadLstWorkList();
        }

        /// <summary>
        /// 加载通讯录数据
        /// </summary>
        private void LoadLstWorkList()
        {
            //延时影响不大
            List<Dictionary<string, string>> allInfo = caldebexDataService.GetPersonList(this.sqliteDBService,this.currentUIType,this.currentUIValue);
            // Builds the nodes from the rows, displayed by ContactPersonName and keyed on GUID;
            // UpdateNodeInfo expects each node's Info to be its row dictionary.
            Dictionary<string, TreeListNode> nodes = CListHelper.TreeShowObject(lstViewWorkList, allInfo, new List<string>() { "ContactPersonName" }, "GUID", "", 0);

            foreach (string idStr in nodes.Keys)
            {
                TreeListNode node = nodes[idStr];
                UpdateNodeInfo(node);
            }

            //默认选中（会和拖拽冲突）
            lstViewWorkList.SelectedNode = null;
            lstViewWorkList.ExpandAll();
            lstViewWorkList.Invalidate();
        }
      
        /// <summary>
        /// 刷新节点显示上的数据
        /// </summary>
        /// <param name="node"></param>
        public void UpdateNodeInfo(TreeListNode node)
        {
            // PhoneNum and CreatedAt are read with the indexer, so a row missing either key throws
            // KeyNotFoundException; Remark and ContactDate are optional.
            Dictionary<string, string> info = node.Info as Dictionary<string, string>;
            Image img = SyncManage.GetUserImageIndex(info);
            // A null image leaves the node's current avatar in place.
            if (img != null)
            {
                node.Image = img;
            }

            //姓名
            string personGUID = SyncManage.GetPersonGUID(info);
            // The name comes from SyncManage by person GUID, not from the row. Because it is
            // rebuilt from scratch on each call, the number prefix added at the end never piles
            // up, e.g. index 0 always gives "1. " plus the name.
            node.Text = SyncManage.GetUserName(personGUID); ;

            //电话
            string desc = "";
            desc = info["PhoneNum"];

            //最近联系时间，用户联系备注 设置，好友无此字段
            string sTime = info["CreatedAt"];
            string remark = info.ContainsKey("Remark") ? info["Remark"] : "";
            string cTime = info.ContainsKey("ContactDate") ? info["ContactDate"] : "";
            if (!string.IsNullOrEmpty(remark))
            {
                // Example: PhoneNum 123 and Remark A give the description 123·A.
                desc = desc + "·" + remark;
            }

            if (!string.IsNullOrEmpty(cTime))
            {
                sTime = cTime;
            }
            // SubItems[0] fills the 描述 column and SubItems[1] the 甘特图样式 column. A fresh node gets
            // the description added, then 缺省. A node that already holds two subitems has both
            // overwritten in place.
            if (node.SubItems.Count > 1)
            {
                node.SubItems[0].Text = desc;
            }
            else
            {
                node.SubItems.Add(desc, -1);
            }

            //甘特图样式
            string pageGanttStyleConfig = CaldebexPersonGanttStyleConfig.GetPersonGanttConfig(personGUID);
            // Reset to 缺省 before the stored style is applied, so a person whose style was cleared
            // loses the old swatch.
            if (node.SubItems.Count > 1)
            {
                node.SubItems[1].Text = "缺省";
                node.SubItems[1].Image = null;
            }
            else
            {
                node.SubItems.Add("缺省");
            }
            // An empty string means no stored style. Any other value must be valid
            // PersonGanttStyle JSON, or deserialization throws.
            if (pageGanttStyleConfig != "")
            {
                PersonGanttStyle gst = JsonConvert.DeserializeObject<PersonGanttStyle>(pageGanttStyleConfig);
                UpdateGanttStyle(node, gst);
            }

            //序号
            node.Text = (node.Index + 1) + ". " + node.Text;
        }

        /// <summary>
        /// 刷新节点上甘特图的展示
        /// </summary>
        /// <param name="node"></param>
        /// <param name="style"></param>
        private void UpdateGanttStyle(TreeListNode node, PersonGanttStyle style)
        {
            // Both fields empty means default text and no image. Otherwise a missing BackColor
            // falls back to SteelBlue, and a missing HatchStyle gives a solid fill.
            if (style.BackColor == "" && style.HatchStyle == "")
            {
                node.SubItems[1].Text = "缺省";
                node.SubItems[1].Image = null;
            }
            else
            {
                // BackColor holds a decimal ARGB integer, e.g. -16776961 is 0xFF0000FF, opaque
                // blue. A non-numeric value makes int.Parse throw.
                Color color = style.BackColor == "" ?  Color.SteelBlue : Color.FromArgb(int.Parse(style.BackColor));
                Brush brush = new SolidBrush(color);
                if (style.HatchStyle != "")
                {
                    HatchStyle hatchStyle = (HatchStyle)Enum.Parse(typeof(HatchStyle), style.HatchStyle);
                    // HatchStyle holds an enum member name such as Cross, and an unknown name
                    // makes Enum.Parse throw. The hatch lines use the color, and the gaps use the
                    // same color at alpha 128.
                    brush = new HatchBrush(hatchStyle, color, Color.FromArgb(128, color));
                }

                // Draws an 80x20 swatch. The 72x16 rectangle at (4,2) leaves 4 pixels left and
                // right and 2 pixels top and bottom, and the image replaces the cell text.
                Bitmap btm = new Bitmap(80, 20);
                Graphics g = Graphics.FromImage(btm);
                Rectangle rect = new Rectangle(4, 2, 72, 16);
                g.FillRectangle(brush, rect);
                g.DrawRectangle(Pens.Gray, rect);
                node.SubItems[1].Text = "";
                node.SubItems[1].Image = btm;
            }
        }

        void lstViewWorkList_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
        {
            // Column 2 is the Gantt style column. The dialog acts on the selected node, not on the
            // clicked node e.
            if (columnIndex == 2)
            {
                设置甘特图样式ToolStripMenuItem_Click(null, null);
            }
        }
        
        #endregion

       #region 用户头像修改
       /// <summary>
       /// 载入系统预设的默认头像
       /// </summary>
        private void LoadDefaultUserPic()
        {
            // Runs only when a default picture path is set and that file exists; every loadable
            // file in its folder then becomes an entry under 修改头像.
            if (SyncManage.userDefaultPic != "" && File.Exists(SyncManage.userDefaultPic))
            {
                string dir = Path.GetDirectoryName(SyncManage.userDefaultPic);
                DirectoryInfo dirInfo = new DirectoryInfo(dir);
                FileInfo[] fiList = dirInfo.GetFiles();
                foreach (FileInfo fi in fiList)
                {
                    // A file name with no dot is used whole as the label.
                    int dotIndex = fi.Name.LastIndexOf(".");
                    // Example: a.b.png gives the label a.b, since only the text after the last dot
                    // is cut.
                    string prefix = dotIndex < 0 ? fi.Name : fi.Name.Substring(0, dotIndex);

                    ToolStripMenuItem item = new ToolStripMenuItem(prefix);
                    try
                    {
                        item.Image = Image.FromFile(fi.FullName);
                    }
                    catch
                    {
                        // Files that Image.FromFile cannot load are skipped and get no menu entry.
                        continue;
                    }
                    // The full path is kept in Tag for menu_Click, which checks that the file
                    // still exists before using it.
                    item.Tag = fi.FullName;
                    item.Click += new EventHandler(menu_Click);
                    修改头像ToolStripMenuItem.DropDownItems.Add(item);
                }
            }
        }
        private void menu_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;

            ToolStripMenuItem tsMenu = sender as ToolStripMenuItem;
            string picPath = tsMenu.Tag.ToString();
            if (!File.Exists(picPath)) return;

            Dictionary<string, string> info = node.Info as Dictionary<string, string>;
            string GUID = SyncManage.GetPersonGUID(info);

            // Overwrites the person's synced picture file with the menu entry's loaded image. Any
            // exception ends the handler silently, and the node image is set only after the save
            // succeeds.
            string syncPicPath = SyncManage.GetUserImagePath(GUID);
            try
            {
                if (File.Exists(syncPicPath)) File.Delete(syncPicPath);
                tsMenu.Image.Save(syncPicPath);
                // The clone gives the node its own Image instance instead of the one the menu item
                // displays.
                node.Image = tsMenu.Image.Clone() as Image;
            }
            catch
            {

            }
        }
        private void 使用默认头像ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;

            Dictionary<string, string> info = node.Info as Dictionary<string, string>;
            string GUID = SyncManage.GetPersonGUID(info);
            
            SyncManage.SetUserImageDefault(GUID);
            // The image is reloaded by GUID and assigned even when null, unlike UpdateNodeInfo,
            // which keeps the old image.
            node.Image = SyncManage.GetUserImageIndex(GUID);
        }
        #endregion

        #region 甘特图样式设置
        /// <summary>
        /// 更新人员信息后并不刷新样式，需要手动刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void 设置甘特图样式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;

            Dictionary<string, string> info = node.Info as Dictionary<string, string>;
            string GUID = SyncManage.GetPersonGUID(info);
            string pageGanttStyleConfig = CaldebexPersonGanttStyleConfig.GetPersonGanttConfig(GUID);
            // Starts from a new PersonGanttStyle when none is stored for this person.
            PersonGanttStyle gst = new PersonGanttStyle();

            if (pageGanttStyleConfig != "")
            {
                gst = JsonConvert.DeserializeObject<PersonGanttStyle>(pageGanttStyleConfig);
            }

            FrmSetGanttNodeStyle fmSetGanttNodeStyle = new FrmSetGanttNodeStyle(gst);
            // Only OK saves: the JSON is stored per GUID, the node swatch is redrawn and
            // subscribers are told. Cancel changes nothing.
            if(fmSetGanttNodeStyle.ShowDialog() == DialogResult.OK)
            {
                string styleConfig = JsonConvert.SerializeObject(fmSetGanttNodeStyle.Style);
                CaldebexPersonGanttStyleConfig.UpdatePersonGanttConfig(this.sqliteDBService, GUID, styleConfig);
                UpdateGanttStyle(node, fmSetGanttNodeStyle.Style);
                lstViewWorkList.Invalidate();
                if (UpdatePersonGanttStyle != null)
                {
                    UpdatePersonGanttStyle.Invoke(GUID, styleConfig);
                }
            }
        }


        public delegate void UpdatePersonGanttStyleDelagate(string personGUID, string ganttStyleConfig);
        /// <summary>
        /// Optional callback, checked for null before use, that receives the person GUID and the
        /// style JSON exactly as stored.
        /// </summary>
        public UpdatePersonGanttStyleDelagate UpdatePersonGanttStyle;
        #endregion

        private void 更新人员ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null) return;

            // The download runs first, so the node refresh that follows reads the person's image
            // after it.
            SyncManage.DownLoadUserImg(true);
            // UpdateNodeInfo reuses the node's existing subitems when they are already present.
            UpdateNodeInfo(node);
            lstViewWorkList.Invalidate();
        }
    }
}
