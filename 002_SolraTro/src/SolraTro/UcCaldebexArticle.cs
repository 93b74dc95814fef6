/*
 * Drives the article reader screen: a left column with fixed menu entries, a category tree and a
 * tag list, a middle list of articles and a right pane that shows the chosen article. Every
 * selector ends in LoadDataWithType, which stores the current kind, caption and key in shared
 * fields; LoadLstWorkList then asks CaldebexArticleData for matching rows and rebuilds the list.
 * Opening an article in LoadWorkInfo writes read counts and times through CaldebexWorkService, and
 * UpdateRelateNum refreshes the count column of the menu and category lists. The database handle
 * and user id are taken from SyncManage in the Load event, so no list can be filled before it
 * runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using JsmPublicControl;
using JsmTreeList;
using TreeListNode = JsmTreeList.ExtendedTreeList.Core.TreeListNode;

using SolraTro.DB;
using SolraTro.TreeListHelper;
using SolraTro.Service;

namespace SolraTro
{
	public partial class UcCaldebexArticle : UserControl
	{
		private SqliteDBService sqliteDBService;
		/// <summary>
		/// Stays null until the Load event, so handlers that count or sort must not run before it.
		/// </summary>
		private CaldebexArticleData caldebexDataService = null;
		private TagListView tagListWorkTag;
		/// <summary>
		/// Caption, kind and key of the current selection, kept in step by LoadDataWithType and
		/// read back by list reloads, UpdateNodeInfo and the sort popup.
		/// </summary>
		private string currentUIName = "所有文章";
		private string currentUIType = CaldebexArticleData.UI_Type_Article_All;
		private string currentUIValue = CaldebexArticleData.UI_Type_Article_All;
		
		/// <summary>
		/// Calendar popup hosted by dtDateType; its date changes are relayed to the week strip.
		/// </summary>
		private UcDateTimeView ucDtSelectDateType = null;
		
		/// <summary>
		/// One reading pane, created in Load and swapped in and out of panelArticleInfo instead of
		/// being rebuilt per article.
		/// </summary>
		private UcArticleEdit ucArticleEdit=null;
		
		private Dictionary<string,string> currentSortRule = new Dictionary<string,string>();
		/// <summary>
		/// Copy of the sort rule taken when the sort popup opens, so SelectBack can put the old
		/// values back.
		/// </summary>
		private Dictionary<string,string> tempSortRule = new Dictionary<string,string>();
		private UcSort ucSort = null;
		
		public UcCaldebexArticle()
		{
			InitializeComponent();
			
			// The tag list is created in code and docked into the empty panelWorkTag placeholder.
			tagListWorkTag = new TagListView();
			this.panelWorkTag.Controls.Add(this.tagListWorkTag);
			this.tagListWorkTag.Dock = DockStyle.Fill;
			this.tagListWorkTag.BorderStyle = BorderStyle.None;
			this.tagListWorkTag.BackColor = SystemColors.ButtonFace;
			this.tagListWorkTag.TagAddClick += tagListWorkTag_TagAddClick;
			this.tagListWorkTag.TagDeleteClick += tagListWorkTag_TagDeleteClick;
			this.tagListWorkTag.TagButtonClick += tagListWorkTag_TagButtonClick;
			
			// Enter, KeyDown and Leave on the inner text box drive the grey hint text and the
			// add-by-address flow.
			this.txtSearch.TxtLineText.KeyDown += TxtLineText_KeyDown;
			this.txtSearch.TxtLineText.Enter += TxtLineText_Enter;
			this.txtSearch.Leave += TxtLineText_Leave;
			
			var colorFont = Color.FromArgb(81,107,193);
			this.dtDateType.ForeColor = colorFont;
			this.dtDateType.Cursor = Cursors.Hand;
			ucDtSelectDateType = new UcDateTimeView();
			this.ucDtSelectDateType.EnableHourSet = false;
            this.ucDtSelectDateType.HiddenBottomButton();
            this.dtDateType.InitTimeControl(this.ucDtSelectDateType);
            // The small date picker, its popup calendar and the week strip all start on the same
            // moment, so the equality test in dtViewDateTypeSelect_DateValueChanged holds at
            // first.
            DateTime dtNow = DateTime.Now;
            this.dtDateType.Value = dtNow;
            this.ucDtSelectDateType.dtViewSelect.Value = dtNow;
            
            this.dtWeekWorkType.Value = dtNow;
            
            ucDtSelectDateType.dtViewSelect.DateValueChanged+=dtViewDateTypeSelect_DateValueChanged;
            dtWeekWorkType.DateValueChanged+=dtWeekWorkType_DateValueChanged;
            
            // Keys are the sort names UcSort reports back through SelectSortType; values are the
            // captions it shows.
            var arrSortDic = new Dictionary<string,string>();
            arrSortDic.Add("sortCreate","文章时间");
            arrSortDic.Add("sortFirstReadDate","首次阅读时间");
            arrSortDic.Add("sortLastReadDate","最后一次阅读时间");
            arrSortDic.Add("sortTitle","文章名称");
            arrSortDic.Add("sortReadNum","浏览次数");
            this.ucSort = new UcSort(arrSortDic,true,false,false);
            this.dpListSort.DropDownControl = this.ucSort;
            this.dpListSort.DropDownSizeMode = JsmPublicControl.SizeMode.Custom;
            // UcSort calls back through these delegates; each one changes one sort setting and
            // reloads the list.
            this.ucSort.SelectSortType = SelectSortType;
            this.ucSort.SelectSortDesc = SelectSortDesc;
            this.ucSort.SelectFilterType = SelectFilterType;
            this.ucSort.SelectFilterKey = SelectFilterKey;
            this.ucSort.SelectBack = SelectBack;
		}
		void UcCaldebexArticle_Load(object sender, EventArgs e)
		{
			this.sqliteDBService = SyncManage.sqliteDBService;
			this.caldebexDataService = new CaldebexArticleData(SyncManage.userID);
			// Counts must be loaded before LoadLstMenu and LoadLstType, which read them through
			// GetRelateNum.
			this.caldebexDataService.LoadRelateNum(this.sqliteDBService);
			
			this.ucArticleEdit = new UcArticleEdit();
			
			// Called with null arguments only to put the left column into its category view.
			this.btnSwitchType_Click(null,null);
			this.lstViewWorkMenu.Focus();
			
			this.LoadUserInfo();
			this.LoadLstMenu();
			this.LoadLstType();
			this.LoadLstTag();
			this.LoadDataWithType(CaldebexArticleData.UI_Type_Article_All,"所有文章","");
		}
			#region 用户信息
        	void LoadUserInfo()
			{
				this.lblName.Text = SyncManage.userName;
				string userHeadImg = System.IO.Path.Combine(Application.StartupPath, "CALDEBEXFile", "UserPicture", SyncManage.userID, "headImg.jpg");
				if(System.IO.File.Exists(userHeadImg)){
					this.btnUserInfo.Image = Image.FromFile(userHeadImg);
				}
			}
        #endregion
        
        	#region 显示顶部菜单
			void LoadLstMenu()
			{
				this.lstViewWorkMenu.Nodes.Clear();
				
				// The second argument is an index into imageList1; LoadDataWithType later copies
				// that image into pictureUIType.
				TreeListNode nodeAll = new TreeListNode("所有文章",0);
				TreeListNode nodeFavorite = new TreeListNode("收藏的文章",5);
				TreeListNode nodeTimeToday = new TreeListNode("今天",2);
				TreeListNode nodeForeign  = new TreeListNode("发给我的文章",1);
				TreeListNode nodeUser = new TreeListNode("发出的文章",3);
				TreeListNode nodeRecycle = new TreeListNode("浏览记录",4);

				nodeAll.Tag = CaldebexArticleData.UI_Type_Article_All;
				nodeFavorite.Tag = CaldebexArticleData.UI_Type_Article_Favorite;
				nodeTimeToday.Tag = CaldebexArticleData.UI_Type_Article_Date;
				nodeForeign.Tag = CaldebexArticleData.UI_Type_Article_Foreign;
				nodeUser.Tag = CaldebexArticleData.UI_Type_Article_Assign;
				nodeRecycle.Tag = CaldebexArticleData.UI_Type_Article_Recycle;
				
				// Display order differs from creation order: today comes second, before
				// favourites.
				this.lstViewWorkMenu.Nodes.Add(nodeAll);
				this.lstViewWorkMenu.Nodes.Add(nodeTimeToday);
				this.lstViewWorkMenu.Nodes.Add(nodeFavorite);
				this.lstViewWorkMenu.Nodes.Add(nodeForeign);
				this.lstViewWorkMenu.Nodes.Add(nodeUser);
				this.lstViewWorkMenu.Nodes.Add(nodeRecycle);
				
				foreach (TreeListNode node in this.lstViewWorkMenu.Nodes) {
					if(node.Tag == null){
						continue;
					}
					string uiValue = node.Tag.ToString();
					// The today entry is counted under today's date string, for example
					// "2024-03-09", not under its type name.
					if(uiValue == CaldebexArticleData.UI_Type_Article_Date){
						uiValue = DateTime.Now.ToString("yyyy-MM-dd");
					}
					int relateNum = this.caldebexDataService.GetRelateNum(uiValue);
					// Every node gets exactly one sub-item, even when empty, because
					// UpdateRelateNum writes SubItems[0] without checking.
					if(relateNum > 0){
						node.SubItems.Add(relateNum.ToString());
					}else{
						node.SubItems.Add("");
					}
				}
				
				this.lstViewWorkMenu.SelectedNode = nodeAll;
				nodeAll.Selected = true;
			}
		#endregion
		#region 显示顶部分类
		void LoadLstType()
		{
			// Rows are linked into a tree by GUID and FatherID, each with image 7, and the node
			// map is returned.
			List<Dictionary<string,string>> arrType = CaldebexWorkService.GetSortType(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable);
			Dictionary<string,TreeListNode> nodeTev = TreeListHelper.CListHelper.TreeShowObject(this.lstViewWorkType,arrType,new List<string>{"TypeName"},"GUID","FatherID",7);
			
			// The add entry is always the last top-level node; the move-down guard and the drag
			// drop insert rely on that position.
			TreeListNode nodeAdd = new TreeListNode("添加分类",6);
			nodeAdd.Tag = "Create";
			this.lstViewWorkType.Nodes.Add(nodeAdd);
			
			// Only top-level nodes are visited here; the add entry's Tag "Create" is also looked
			// up as a count key.
			foreach (TreeListNode node in this.lstViewWorkType.Nodes) {
				if(node.Tag == null){
					continue;
				}
				int relateNum = this.caldebexDataService.GetRelateNum(node.Tag.ToString());
				if(relateNum > 0){
					node.SubItems.Add(relateNum.ToString());
				}else{
					node.SubItems.Add("");
				}
			}
			
		}

		#endregion
		#region 显示标签
		void LoadLstTag()
		{
			// Every row of the tag table is read; the list is cleared first so repeated calls do
			// not duplicate buttons.
			string sql = "select * from UserArticleTag";
			List<Dictionary<string,string>> arrTag = this.sqliteDBService.GetDataInfo(sql);
			
			tagListWorkTag.Tags.TagButtons.Clear();
			TagButton tagTemp;
			
			foreach (Dictionary<string,string> dicData in arrTag) {
				// The GUID goes in the second argument; the tag handlers below use the button's
				// Tip as the key passed to the data layer.
				tagTemp = new TagButton(dicData["TagName"],dicData["GUID"],null);
				tagListWorkTag.Tags.TagButtons.Add(tagTemp);
			}
			this.tagListWorkTag.Invalidate();
		}
		#endregion
		
		#region 更新节点信息
		void UpdateNodeInfo(TreeListNode node)
		{
			// Info must be the row dictionary and must hold the key chosen below, or the indexer
			// throws.
			var nodeData = node.Info as Dictionary<string,string>;
			string textInfo = "";
			// The browse history view shows when an article was processed; every other view shows
			// its article date.
			if(this.currentUIType == CaldebexArticleData.UI_Type_Article_Recycle){
				textInfo = nodeData["ProcessTime"];
			}else{
				textInfo = nodeData["WorkDate"];
			}
			node.SubItems.Add(textInfo,-1);
		} 
		#endregion
		#region 显示文章列表
		void LoadLstWorkList()
		{
			List<Dictionary<string,string>> arrWork = this.caldebexDataService.GetArticleList(this.sqliteDBService,this.currentUIType,this.currentUIValue);
			// Rows are nested by GUID and FatherGUID; the article text fills the first column.
			var nodeDic = TreeListHelper.CListHelper.TreeShowObject(this.lstViewWorkList,arrWork,new List<string>{"WorkContent"},"GUID","FatherGUID",0);
			foreach(var sKey in nodeDic.Keys)
			{
				var node = nodeDic[sKey];
				this.UpdateNodeInfo(node);
			}
			// Selection is cleared and LoadWorkInfo(null) follows, so no article stays shown that
			// may be missing from the new list.
			this.lstViewWorkList.SelectedNode = null;
			this.lstViewWorkList.ExpandAll();
			this.lstViewWorkList.Invalidate();
			
			this.LoadWorkInfo(null);
		}
		#endregion
		#region 显示文章内容
		void LoadWorkInfo(Dictionary<string,string> workData)
		{
			// Null puts the placeholder label back; the Contains test keeps repeated null calls
			// from re-adding it.
			if(workData == null){
				if(this.panelArticleInfo.Controls.Contains(this.ucArticleEdit))
				{
					this.panelArticleInfo.Controls.Remove(this.ucArticleEdit);
		   			this.panelArticleInfo.Controls.Add(this.lblEmptyHolder);
				}
			}else{
				// The editor is filled before it is docked, so it never appears with the previous
				// article's content.
				this.ucArticleEdit.LoadArticleInfo(workData);
				if(!this.panelArticleInfo.Controls.Contains(this.ucArticleEdit))
				{
					this.panelArticleInfo.Controls.Remove(this.lblEmptyHolder);
		   			this.panelArticleInfo.Controls.Add(this.ucArticleEdit);
		   			this.ucArticleEdit.Dock = DockStyle.Fill;
				}
				
				int priority = 0;
				if(workData.ContainsKey("Important")){
					// int.Parse throws when Important holds a non-number; a missing key keeps
					// priority 0.
					priority = int.Parse(workData["Important"]);
				}
				CaldebexWorkService.AddReadNum(this.sqliteDBService,workData["GUID"],priority);
				// An empty or missing FinishTime marks an unread article: the first read time is
				// set, the article is marked read and the counts are refreshed.
				if(!workData.ContainsKey("FinishTime") || string.IsNullOrEmpty(workData["FinishTime"])){
					CaldebexWorkService.UpdateFirstReadTime(this.sqliteDBService,workData["GUID"]);
					CaldebexWorkService.ReadArticle(this.sqliteDBService,workData["GUID"]);
					UpdateRelateNum();
				}
				CaldebexWorkService.UpdateLastReadTime(this.sqliteDBService,workData["GUID"]);
				// The row's Info takes the stored count and read times, so the next open counts on from them.
				foreach(KeyValuePair<string,string> kv in this.sqliteDBService.GetDataInfo("UserArticleList","GUID",workData["GUID"])[0]) workData[kv.Key] = kv.Value;
			}
		}
		#endregion
		#region 根据类型读取文章数据
		void LoadDataWithType(string uiType, string uiName,string uiValue)
		{
			this.currentUIType = uiType;
			this.currentUIName = uiName;
			this.currentUIValue = uiValue;
			
			this.lblTypeName.Text = uiName;
			
			// The date view has no sort popup; the caption shows the date itself unless it equals
			// today.
			if(uiType == CaldebexArticleData.UI_Type_Article_Date){
				this.dpListSort.Visible = false;
				if(uiValue == DateTime.Now.ToString("yyyy-MM-dd"))
				{
					this.lblTypeName.Text = "今天";
				}	

			}else{
				this.dpListSort.Visible = true;
			}
			
			// The icon comes from the menu's selection even when a category, tag or date picked
			// the view.
			if(this.lstViewWorkMenu.SelectedNode != null) 
				this.pictureUIType.Image = this.imageList1.Images[this.lstViewWorkMenu.SelectedNode.ImageIndex];
			this.LoadLstWorkList();
		}
		#endregion
        #region 显示顶部菜单
        
		void lstViewWorkMenu_NodeMouseClick(object sender, TreeListNode e)
		{
			var selectNode = this.lstViewWorkMenu.SelectedNode;
			if(selectNode == null || selectNode.Tag == null)
				return;
			string uiType = selectNode.Tag.ToString();
			string uiValue = uiType;
			
			// The today entry does not load directly: setting the week strip fires its change
			// event, and dtWeekWorkType_DateValueChanged loads the date view.
			if(uiType == CaldebexArticleData.UI_Type_Article_Date){
				uiValue = DateTime.Now.ToString("yyyy-MM-dd");
				this.dtWeekWorkType.Value = DateTime.Now;
			}else{
				LoadDataWithType(uiType,selectNode.Text,uiValue);
			}
			
		}
		#endregion
		#region 显示类型
		void lstViewWorkType_NodeMouseClick(object sender, TreeListNode e)
		{
			TreeListNode node = this.lstViewWorkType.SelectedNode;
			if(node == null || node.Tag == null){
				return;
			}
			
			// The add entry opens a dialog instead of filtering; the new category is inserted at
			// the add entry's index, so it lands just above it, and NodeRefreshObject binds the
			// stored row to it.
			if(e != null && e.Tag != null){
				if(e.Tag.ToString() == "Create"){
					FrmAddType addType = new FrmAddType();
					addType.StartPosition = FormStartPosition.CenterParent;
					if(addType.ShowDialog() == DialogResult.OK){
						var nodeQusery = CaldebexWorkService.AddType(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable,SyncManage.userID,addType.Title,"");
						TreeListNode nodeAdd = new TreeListNode(addType.Title,7);
						
						this.lstViewWorkType.Nodes.Insert(e.Index,nodeAdd);
						TreeListHelper.CListHelper.NodeRefreshObject(this.lstViewWorkType,nodeQusery,nodeAdd,new List<string>{"TypeName"},"GUID","FatherID",7);
					}
					return;
				}
			}
			
			string typeValue = node.Tag.ToString();
			this.LoadDataWithType(CaldebexArticleData.UI_Type_Article_Type,node.Text,typeValue);
			
			// Clicking a real category also starts a move drag carrying the list view itself;
			// DragEnter sees non-text data and remembers the selected node as the one being moved.
			if(node.Info != null){
				// 不影响拖动
				if (this.lstViewWorkType.AllowDrop){
					this.lstViewWorkType.DoDragDrop(sender,DragDropEffects.Move);
				}	
			}
		}

		void lstViewWorkType_NodeEdited(object sender, TreeListNode e)
		{
			if(e == null)
				return;
			// A node with Info is an existing category and is renamed; a node without it is
			// created from the edited text and then bound to the new row.
			if(e.Info != null){
				string guid = e.Tag.ToString();
				CaldebexWorkService.SetTypeName(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable,guid,e.Text);
			}else{
				var nodeQusery = CaldebexWorkService.AddType(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable,SyncManage.userID,e.Text,"");
				if(nodeQusery != null)
					TreeListHelper.CListHelper.NodeRefreshObject(this.lstViewWorkType,nodeQusery,e,new List<string>{"TypeName"},"GUID","FatherID",7);
			}
			
		}
		
		void MoveTypeNode(TreeListNode selectNode)
		{
		
			// The GUIDs of the moved node and its siblings are collected in their new screen
			// order, skipping nodes without Info such as the add entry, and stored as the sort
			// order.
			List<string> guidList = new List<string>();
			TreeListNode node;
			// A parent whose Text is null is treated as the list root, so its siblings are the
			// top-level nodes.
			if(selectNode.Parent != null &&selectNode.Parent.Text != null)
			{
				foreach (var tnode in selectNode.Parent.Nodes) {
					node = (TreeListNode)tnode;
					if(node == null || node.Info == null){
						continue;
					}
					guidList.Add(node.Tag.ToString());
				}
			}
			else
			{
				foreach (var tnode in this.lstViewWorkType.Nodes) {
					node = (TreeListNode)tnode;
					if(node == null || node.Info == null){
						continue;
					}
					guidList.Add(node.Tag.ToString());
				}
			}
			CaldebexWorkService.UpdateTypeSerNum(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable,guidList.ToArray());
		}
		void 上移ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = this.lstViewWorkType.SelectedNode;
			if(selectNode == null) return;
			// 不是分类查询条件结点
			if(selectNode.Info == null)return;
			// The tree is reordered first so MoveTypeNode reads the new order.
			TreeListHelper.CListHelper.TreeNodeMoveUp(lstViewWorkType,selectNode);
			MoveTypeNode(selectNode);
		}
		
		void 下移ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = this.lstViewWorkType.SelectedNode;
			if(selectNode == null) return;
			// 不是分类查询条件结点
			if(selectNode.Info == null)return;
			
			// At top level the add entry is last, so index Count-2 is the last category; with four
			// categories and the add entry, Count is 5 and index 3 cannot move down.
			if(selectNode.Parent == null || selectNode.Parent.Text == null)
			{
				if(selectNode.Index == this.lstViewWorkType.Nodes.Count-2)
				{
					return;
				}
			}
			TreeListHelper.CListHelper.TreeNodeMoveDown(lstViewWorkType,selectNode);
			MoveTypeNode(selectNode);
		}
		
		void 编辑分类ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = this.lstViewWorkType.SelectedNode;
			if(selectNode == null) return;
			// 不是分类查询条件结点
			if(selectNode.Info == null)return;
			// 编辑文本
			this.lstViewWorkType.EditNode(selectNode,false);
		}
		
		void 删除分类ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TreeListNode selectNode = this.lstViewWorkType.SelectedNode;
			if(selectNode == null) return;
			// 不是分类查询条件结点
			if(selectNode.Info == null)return;
			// The row is removed first and then the node; the selection is cleared so menu actions
			// do not reach the removed node.
			string guid = selectNode.Tag.ToString();
			// 删除
			CaldebexWorkService.DelType(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable,guid);
			// 删除结点
			TreeListHelper.CListHelper.TreeNodeDelete(lstViewWorkType,selectNode);
			// 重新选择
			this.lstViewWorkType.SelectedNode=null;
		}
		
		// 拖放结束
		void lstViewWorkType_DragDrop(object sender, DragEventArgs e)
		{
			ListContentView listContentView = this.lstViewWorkType;
			// DragOver keeps the node under the cursor selected, so the selection is the drop
			// target; none means drop at top level.
			TreeListNode toNode = listContentView.SelectedNode;
			
			if(this.dragTypeNode != null){
				// 不是分类查询条件结点
				if(this.dragTypeNode.Info != null)
				{
					var infoData = this.dragTypeNode.Info as Dictionary<string,string>;
				
					string oldFatherID = infoData["FatherID"];
					string newFatherID = oldFatherID;
					
					if(toNode == null){
						newFatherID = "";
					}else{
						// Dropping on a node without Info, such as the add entry, does nothing.
						if(toNode.Info == null) return;
						// 如果要递归到自己
						TreeListNode node = toNode;
						// Walks up from the target to the root; finding the dragged node means the
						// move would place a category inside its own subtree, so the drag is
						// dropped.
						while(node != null && node.Text != null){
							if(node == this.dragTypeNode){
								this.dragTypeNode = null;
								return;
							}
							node = node.Parent;
						}
						
						var infoToData = toNode.Info as Dictionary<string,string>;
						newFatherID = infoToData["GUID"];
					}
					
					// 不改变，过滤掉
					if(newFatherID != oldFatherID){
						
						// 设置存储
						infoData["FatherID"] = newFatherID;
						CaldebexWorkService.SetTypeFatherGUID(this.sqliteDBService,CaldebexWorkService.ArticleTypeTable,infoData["GUID"],newFatherID);
						
						// 移除原类
						if(dragTypeNode.Parent == null || dragTypeNode.Parent.Text == null){
							listContentView.Nodes.Remove(this.dragTypeNode);
						}else{
							this.dragTypeNode.Parent.Nodes.Remove(this.dragTypeNode);
						}
						
						// 移动分类
						if(toNode != null){
							toNode.Nodes.Add(this.dragTypeNode);
							if(!toNode.IsExpanded){
								toNode.Expand();
							}
						}else{
							// At top level the node goes before the last node, keeping the add
							// entry at the bottom.
							listContentView.Nodes.Insert(listContentView.Nodes.Count-1,this.dragTypeNode);
						}	
						
						listContentView.SelectedNode = this.dragTypeNode;
						listContentView.SelectedNode.Selected = true;
						listContentView.Invalidate();
					}
				}
			}
		}
		
		/// <summary>
		/// Set in DragEnter and read in DragDrop; it only holds nodes that have Info.
		/// </summary>
		TreeListNode dragTypeNode = null;
		
		// 拖动经过 判断是否可以拖动
		void lstViewWorkType_DragEnter(object sender, DragEventArgs e)
		{
			// 目标区域，要求必须是可改变结点
			string dragType = DataFormats.Text;
			IDataObject iData = e.Data;
			bool isDataOrText = iData.GetDataPresent(dragType);
			
			// 如果拖放的是文本
			if (isDataOrText){
				// Both branches allow a move; only data that is not text records the dragged
				// category.
				e.Effect = DragDropEffects.Move;
			}else{
				e.Effect = DragDropEffects.Move;
				if(this.lstViewWorkType.SelectedNode != null && this.lstViewWorkType.SelectedNode.Info!=null){
					// 保存Info,以便之后删除
					dragTypeNode = this.lstViewWorkType.SelectedNode;
				}
			}
		}
		// 拖放离开，恢复显示
		void lstViewWorkType_DragLeave(object sender, EventArgs e)
		{
		}
		// 拖放经过目标
		void lstViewWorkType_DragOver(object sender, DragEventArgs e)
		{
			ListContentView listContentView = this.lstViewWorkType;
			
			// Drag coordinates are in screen space and must be turned into list coordinates before
			// hit-testing.
			Point p = listContentView.PointToClient(new Point(e.X,e.Y));
			TreeListNode pnode = listContentView.GetNodeAt(p);
			
			if(pnode == null)
			{
				if(listContentView.SelectedNode!=null)
				{
					listContentView.SelectedNode.Selected = false;
					listContentView.SelectedNode = null;
				}
			}
			else
			{
				// Nodes without Info are never made the target, so hovering the add entry keeps
				// the previous selection.
				if(!pnode.Selected && pnode.Info != null){
					pnode.Selected = true;
					listContentView.SelectedNode = pnode;
				}	
			}
		}
		#endregion
		#region 标签
		void tagListWorkTag_TagButtonClick(object sender, EventArgs e)
		{
			TagButton sender1 = sender as TagButton;
			// An empty Tip is skipped, so a button without a key never loads a view.
			if ((sender1!= null) && (sender1.Tip != "")){
				string value = sender1.Tip;
				
				this.LoadDataWithType(CaldebexArticleData.UI_Type_Article_Tag,sender1.Text,value);
			}
		}
		
		void tagListWorkTag_TagAddClick(object sender, EventArgs e)
		{
			FrmAddTag frmTag = new FrmAddTag();
			frmTag.StartPosition = FormStartPosition.CenterParent;
			if(frmTag.ShowDialog() == DialogResult.OK){
				string fileName = frmTag.Title;			
				// Names are compared exactly against the existing buttons; a match stops before
				// anything is written.
				foreach(TagButton tagTemp in this.tagListWorkTag.Tags.TagButtons)
				{
					if(tagTemp.Text == fileName)
					{
						MessageBox.Show("标签名称已存在");
						return;
					}
				}
				// The button is built from the stored row, so its key is the GUID that the
				// database created.
				var dicTag = CaldebexWorkService.AddTag(this.sqliteDBService,CaldebexWorkService.ArticleTagTable,SyncManage.userID,fileName);
				TagButton tagAdd = new TagButton(dicTag["TagName"],dicTag["GUID"],null);	
				this.tagListWorkTag.AddTagButton(tagAdd);
			}
			
		}
		
		void tagListWorkTag_TagDeleteClick(object sender, EventArgs e)
		{
			TagButton sender1 = sender as TagButton;
			if ((sender1!= null) && (sender1.Tip != "")){
				// Nothing is deleted unless the user answers Yes; the row goes first and the
				// button after.
				if(MessageBox.Show("确认删除标签："+sender1.Text,"提示",MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
		            // 删除
		            CaldebexWorkService.DelTag(this.sqliteDBService,CaldebexWorkService.ArticleTagTable,sender1.Tip);
		            this.tagListWorkTag.RemoveTagButton(sender1);
				}
			}
		}
		#endregion
		#region 添加网址
		void UpdateTxtInsert()
		{
			// The light grey colour marks the box as showing this hint; Enter and AddTextContent
			// test that colour rather than the text.
			this.txtSearch.Text = "输入网址地址以添加文章(如:http://www.example.com)";
			this.txtSearch.TxtLineText.ForeColor = Color.LightGray;
		}
		void AddTextContent()
		{
			string sText = this.txtSearch.Text;
			// Empty input and the grey hint are ignored. The box is cleared before the dialog, so the typed address
			// is not kept if the dialog is cancelled.
			if(sText == "" || this.txtSearch.TxtLineText.ForeColor == Color.LightGray) return;
			this.txtSearch.Text = "";
            
			var frmAdd = new FrmAddArticle(sText);
			if(frmAdd.ShowDialog() == DialogResult.OK){
				string url = frmAdd.Url;
				string title = frmAdd.Title;
				// Only the day part of the chosen date is stored, as yyyy-MM-dd.
				string date = frmAdd.ArticleDate.ToString("yyyy-MM-dd");
				// 增加数据
				Dictionary<string,string> rowNode = CaldebexWorkService.AddArticleData(this.sqliteDBService,SyncManage.userID,url,title,date);
				// 刷新界面
				if(rowNode!=null){
					
					// The new row is added to the shown list without reloading it, even when it
					// does not match the current view.
					TreeListNode tnode = TreeListHelper.CListHelper.TreeAddObject(this.lstViewWorkList,rowNode,new List<string>{"WorkContent"},"GUID","FatherGUID",0);
					this.UpdateNodeInfo(tnode);
					UpdateRelateNum();
				}
			}
		}
		void TxtLineText_Leave(object sender, EventArgs e)
		{
			// Leaving the box always puts the hint back, replacing any text that was not
			// submitted.
			UpdateTxtInsert();
		}

		void TxtLineText_Enter(object sender, EventArgs e)
		{
			if(this.txtSearch.TxtLineText.ForeColor == Color.LightGray){
				this.txtSearch.Text = "";
				this.txtSearch.TxtLineText.ForeColor = Color.Black;
			}
		}

		void TxtLineText_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				this.AddTextContent();
			}
		}
		void txtSearch_AddButtonClick(object sender, EventArgs e)
		{
			this.AddTextContent();
		}
		void txtSearch_Click(object sender, EventArgs e)
		{
			// The designer starts with the text box hidden; the first click shows it.
			if(!this.txtSearch.ShowTextBox)this.txtSearch.ShowTextBox = true;
		}
		#endregion
        #region 日期筛选
		void dtViewDateTypeSelect_DateValueChanged(object sender,DateTime oldValue)
		{
			// Picking in the popup clears the empty state so the small picker shows the date.
			if(this.dtDateType.EmptyValue)this.dtDateType.EmptyValue = false;
			this.dtDateType.Value = this.ucDtSelectDateType.dtViewSelect.Value;
			// The week strip is set only on a real change, because setting it reloads the article
			// list.
			if(this.dtWeekWorkType.Value.Equals(this.ucDtSelectDateType.dtViewSelect.Value)) return;
			this.dtWeekWorkType.Value = this.ucDtSelectDateType.dtViewSelect.Value;
		}
		void dtWeekWorkType_DateValueChanged(object sender,DateTime oldValue)
		{
			this.dtDateType.Value = this.dtWeekWorkType.Value;
			string sDateSelect = this.dtWeekWorkType.Value.ToString("yyyy-MM-dd");
			// The date string is both caption and key; LoadDataWithType turns today's caption into
			// the today label.
			this.LoadDataWithType(CaldebexArticleData.UI_Type_Article_Date,sDateSelect,sDateSelect);
		}
		#endregion
		
		#region 文章操作
		void lstViewWorkList_NodeMouseClick(object sender, TreeListNode e)
		{
			TreeListNode selectNode = this.lstViewWorkList.SelectedNode;
			if(selectNode == null || selectNode.Info == null)
				return;
			// Info is passed by reference, so LoadWorkInfo's refresh of read data updates the
			// node's own dictionary.
			var workData = selectNode.Info as Dictionary<string,string>;
			LoadWorkInfo(workData);
		}
		#endregion
		#region 设置按钮
		void btnUserInfo_Click(object sender, EventArgs e)
		{
			// The menu opens just below the user button.
			this.contextMenuSet.Show(this.btnUserInfo,0, btnUserInfo.Height);
		}
		void 同步ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// DoEvents lets the label and bar repaint before each blocking sync step, which runs
			// on the UI thread.
			lblProcess.Text = "1/3. 检查同步数据...";
			this.progressBarSync.Visible = true;
			this.progressBarSync.Value = 10;
			Application.DoEvents();
			SyncManage.UpdateFromServer(this.sqliteDBService);
			
			lblProcess.Text = "2/3. 同步数据中...";
			this.progressBarSync.Value = 50;
			Application.DoEvents();
			
			SyncManage.CommitServer(this.sqliteDBService);
			// Only the counts are refreshed after the sync; the article list is left as it was.
			this.UpdateRelateNum();
			
			this.progressBarSync.Visible = false;	
			lblProcess.Text = "同步完成";
			MessageBox.Show("同步完成");
			lblProcess.Text = "";
		}
		
		void 注销ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The connection is closed before the local database file is removed; if the file does
			// not exist the application keeps running.
			if(this.sqliteDBService != null){
				this.sqliteDBService.CloseConn();
			}
			string dbPath = SyncManage.GetDBPath();
			if(System.IO.File.Exists(dbPath))
			{
				System.IO.File.Delete(dbPath);
				MessageBox.Show("注销成功");
				Application.Exit();
			}
		}
		
		void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}
		#endregion
		#region 更新relate
		public void UpdateRelateNum()
		{
			// Counts are reloaded from the database and then written over the existing count
			// cells.
			this.caldebexDataService.LoadRelateNum(this.sqliteDBService);
			
			foreach (TreeListNode node in this.lstViewWorkMenu.Nodes) {
				if(node.Tag == null){
					continue;
				}
				string uiType = node.Tag.ToString();
				// As in LoadLstMenu, the today entry is looked up by today's date string.
				if(uiType == CaldebexArticleData.UI_Type_Article_Date){
					uiType = DateTime.Now.ToString("yyyy-MM-dd");
				}
				int relateNum = this.caldebexDataService.GetRelateNum(uiType);
				if(relateNum > 0){
					node.SubItems[0].Text = relateNum.ToString();
				}else{
					node.SubItems[0].Text = "";
				}
			}
			this.lstViewWorkMenu.Invalidate();
			
			foreach (TreeListNode node in this.lstViewWorkType.Nodes) {
				if(node.Tag == null){
					continue;
				}
				int relateNum = this.caldebexDataService.GetRelateNum(node.Tag.ToString());
				// A category added since the load has no count column yet.
				if(node.SubItems.Count < 1) node.SubItems.Add("");
				if(relateNum > 0){
					node.SubItems[0].Text = relateNum.ToString();
				}else{
					node.SubItems[0].Text = "";
				}
			}	
			this.lstViewWorkType.Invalidate();
		}
		#endregion
		#region 排序
		void dpListSort_ShowDropDwonChanged(object sender, EventArgs e)
		{
			// The stored rule is read each time the popup opens, and a separate copy is kept so
			// later changes do not alter it.
			this.currentSortRule = caldebexDataService.GetSortRule(this.sqliteDBService);
			this.ucSort.SetSortType(this.currentSortRule,this.currentUIName);
			this.tempSortRule = new Dictionary<string, string>();
			foreach (var key in this.currentSortRule.Keys) {
				this.tempSortRule.Add(key,currentSortRule[key]);
			}
		}
		void SelectBack(string type,string value)
		{
			// Writes the copied values back into the rule, undoing changes made while the popup
			// was open, then reloads the list.
			foreach (var key in this.tempSortRule.Keys) {
				caldebexDataService.SetSortRule(key,this.tempSortRule[key]);
			}
			this.dpListSort.HideDropDown();
			this.LoadLstWorkList();
		}
		void SelectSortType(string type,string value)
		{
			// An empty sort name only closes the popup and leaves the rule unchanged.
			if(type == ""){
				this.dpListSort.HideDropDown();
			}else{
				caldebexDataService.SetSortRule("sortRule",type);
			
				this.LoadLstWorkList();
			}
		}
		void SelectSortDesc(string type,string value)
		{
			// Each setting below is written to its own key and followed at once by a list reload.
			caldebexDataService.SetSortRule("sortDesc",value);
			
			this.LoadLstWorkList();
		}
		void SelectFilterType(string type,string value)
		{
			caldebexDataService.SetSortRule("filterType",value);
			
			this.LoadLstWorkList();
		}
		void SelectFilterKey(string type,string value)
		{
			caldebexDataService.SetSortRule("filterKey",value);
			
			this.LoadLstWorkList();
		}
		#endregion
		#region 切换顶部按钮
		void btnSwitchType_Click(object sender, EventArgs e)
		{
			this.btnSwitchType.ForeColor = Color.CornflowerBlue;
			this.btnSwitchTag.ForeColor = Color.DimGray;
   			// Only one of the category and tag panels is visible at a time; the visible one fills
   			// panel7.
   			this.panelType.Visible = true;
			this.panelTag.Visible = false;
            this.panelType.Dock = DockStyle.Fill;
		}
		void btnSwitchTag_Click(object sender, EventArgs e)
		{
			this.btnSwitchTag.ForeColor = Color.CornflowerBlue;
			this.btnSwitchType.ForeColor = Color.DimGray;
			this.panelType.Visible = false;
			this.panelTag.Visible = true;
            this.panelTag.Dock = DockStyle.Fill;
		}
		void btnSwitchScreenFull_Click(object sender, EventArgs e)
		{
			// The arrow text doubles as the toggle state; hiding panelMenu lets the category and
			// tag area, which fills the rest of the column, take its height.
			if(this.btnSwitchScreenFull.Text == "▲"){
				this.btnSwitchScreenFull.Text = "▼";
			}else{
				this.btnSwitchScreenFull.Text = "▲";
			}
			this.panelMenu.Visible = !this.panelMenu.Visible;
		}
		#endregion
	}
}
