/*
 * Lists the current sync user's devices stored in the cloud and lets the user rename one. On load,
 * LoadDevice queries the deviceInfo class filtered by SyncManage.userID and turns each returned
 * JSON object into a DeviceInfo. CListHelper.TreeShowObject then fills lstViewWorkList with that
 * list, and icons and an edit-image cell are added to each node. Clicking the edit image opens
 * FrmEditDevice; if the name changed, the new deviceModel is written back through the same
 * apiCloudHelper and the row is updated in place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using JsmTreeList.ExtendedTreeList.Core;
using JsmMsgBox;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SolraTro.Service;
using SolraTro.TreeListHelper;

namespace SolraTro
{
    public partial class FrmDevice : Form
    {
        /// <summary>
        /// Created once in the constructor and shared by LoadDevice and the image-click handler.
        /// </summary>
        private APICloudManage.APICloudHelper apiCloudHelper = null;
        public FrmDevice()
        {
            InitializeComponent();
            apiCloudHelper = new APICloudManage.APICloudHelper();
        }

        private void FrmDevice_Load(object sender, EventArgs e)
        {
            LoadDevice();
        }

        private void LoadDevice()
        {
            List<DeviceInfo> lstdeviceInfo = new List<DeviceInfo>();
            // A where/and filter with a single condition, user_ID equal to the current sync user.
            string fiter = "{\"where\":{\"and\": [{\"user_ID\":\"" + SyncManage.userID + "\"}]}}";
            string jsondeviceInfo = apiCloudHelper.QueryClassByFilter("deviceInfo", fiter);
            // A response that does not start with '[', such as an error object, is treated as an
            // empty list, so the form shows no rows instead of throwing in JArray.Parse.
            JArray apideviceInfo = (jsondeviceInfo.IndexOf("[") == 0) ? JArray.Parse(jsondeviceInfo) : JArray.Parse("[]");
            if (apideviceInfo.HasValues)
            {
                for (int i = 0; i < apideviceInfo.Count; i++)
                {
                    DeviceInfo deviceInfo = new DeviceInfo();
                    // Row number in response order, starting at 1; the third object gets 3.
                    deviceInfo.Num = i + 1;
                    deviceInfo.id = apideviceInfo[i]["id"].ToString();
                    deviceInfo.DeviceID = apideviceInfo[i]["deviceId"].ToString();
                    // Missing optional fields become empty strings, which also keeps the
                    // DeviceType checks below from seeing null.
                    deviceInfo.DeviceType = apideviceInfo[i]["deviceType"] != null ? apideviceInfo[i]["deviceType"].ToString() : "";
                    deviceInfo.DeviceModel = apideviceInfo[i]["deviceModel"] != null ? apideviceInfo[i]["deviceModel"].ToString() : "";
                    deviceInfo.LastSyncDate = apideviceInfo[i]["lastSynDate"] != null ? apideviceInfo[i]["lastSynDate"].ToString() : "";
                    deviceInfo.CreatedAt = apideviceInfo[i]["createdAt"] != null ? apideviceInfo[i]["createdAt"].ToString() : "";
                    lstdeviceInfo.Add(deviceInfo);
                }
            }
            // The six property names line up with the first six designer columns, and the seventh
            // column is filled below; these strings must stay in step with DeviceInfo's property
            // names.
            Dictionary<string, TreeListNode> dd = CListHelper.TreeShowObject(
                lstViewWorkList, lstdeviceInfo, new List<string>() { "Num", "CreatedAt", "DeviceType", "LastSyncDate", "DeviceID", "DeviceModel" }, "id", "", 0);

            foreach (string keyId in dd.Keys)
            {
                TreeListNode node = dd[keyId];
                DeviceInfo device = node.Info as DeviceInfo;
                // "PC" is matched case-sensitively and android case-insensitively; image 2 is the
                // computer icon and 1 the android icon, and other types keep the node's existing
                // image index.
                if (device.DeviceType.IndexOf("PC") >= 0)
                {
                    node.ImageIndex = 2;
                }
                else if (device.DeviceType.ToLower().IndexOf("android") >= 0)
                {
                    node.ImageIndex = 1;
                }
                // Adds the seventh cell with image 3, the edit icon; a click on it arrives in
                // ImageMouseClick as columnIndex 6.
                node.SubItems.Add("   ", 3);
            }
        }

        private void lstViewWorkList_ImageMouseClick(object sender, TreeListNode e, int columnIndex)
        {
            // Uses the selected node rather than the event's node argument; without a selection
            // that carries a DeviceInfo, nothing happens.
            TreeListNode node = lstViewWorkList.SelectedNode;
            if (node == null || node.Info == null)
            {
                return;
            }
            DeviceInfo deviceInfo = node.Info as DeviceInfo;
            if (columnIndex == 6)
            {
                FrmEditDevice frm = new FrmEditDevice();
                frm.DeviceName = deviceInfo.DeviceModel;
                DialogResult dr = frm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Cancelling or keeping the same name sends nothing to the server.
                    if (frm.DeviceName != deviceInfo.DeviceModel)
                    {
                        deviceInfo.DeviceModel = frm.DeviceName;
                        JObject data = new JObject();
                        data["deviceModel"] = deviceInfo.DeviceModel;
                        // Sends only deviceModel as a partial update of the record keyed by id,
                        // then sets the cell text and repaints without reloading the list.
                        apiCloudHelper.EditClassByID("deviceInfo", deviceInfo.id, data.ToString());
                        node.SubItems[4].Text = deviceInfo.DeviceModel;
                        lstViewWorkList.Invalidate();
                    }
                }
            }
        }
    }

    public class DeviceInfo
    {
        /// <summary>
        /// 序号
        /// </summary>
        private int _Num;

        public int Num
        {
            get { return _Num; }
            set { _Num = value; }
        }

        /// <summary>
        /// 主键
        /// </summary>
        private string _id;

        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 设备号
        /// </summary>
        private string _DeviceID;

        public string DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        private string _DeviceType;

        public string DeviceType
        {
            get { return _DeviceType; }
            set { _DeviceType = value; }
        }

        /// <summary>
        /// 设备名
        /// </summary>
        private string _DeviceModel;

        public string DeviceModel
        {
            get { return _DeviceModel; }
            set { _DeviceModel = value; }
        }

        /// <summary>
        /// 最后同步时间
        /// </summary>
        private string _LastSyncDate;

        public string LastSyncDate
        {
            get { return _LastSyncDate; }
            set { _LastSyncDate = value; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        private string _CreatedAt;

        public string CreatedAt
        {
            get { return _CreatedAt; }
            set { _CreatedAt = value; }
        }
    }
}
