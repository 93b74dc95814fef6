/*
 * Links a device to a user in the cloud store. It queries deviceInfo for a record matching both
 * deviceId and user_ID, and it creates a record only when none is found, so repeated calls for the
 * same pair add nothing.
 */
using APICloudManage;
using SolraTro.Service;
using Newtonsoft.Json.Linq;
using System;

namespace SolraTro.Bind
{
    /// <summary>
    /// Description of BindCaldebexUser.
    /// </summary>
    class BindCaldebexUser
    {
        APICloudHelper apiCloudHelper = null;

        public BindCaldebexUser()
        {

        }

        #region 私有函数
        /// <summary>
        /// 新设备登录信息
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="deviceId"></param>
        private void NewDevice(string userId, string deviceId)
        {
            string sqlWhere = "{\"where\":{\"and\": [{\"deviceId\":\"" + deviceId + "\",\"user_ID\":\"" + userId + "\"}]}}";
            string jsonStr = apiCloudHelper.QueryClassByFilter("deviceInfo", sqlWhere);
            // A reply that does not start with '[' is treated as an empty result, so in that case
            // a new record is created.
            JArray jArray = jsonStr.IndexOf("[") == 0 ? JArray.Parse(jsonStr) : JArray.Parse("[]");
            if (!jArray.HasValues)
            {//只有该设备尚未绑定过
                JObject m_jobject = new JObject();
                // deviceType puts the operating-system text and the memory text inside "PC(...)",
                // separated by a slash.
                m_jobject["deviceType"] = "PC(" + DeviceInfoService.getPhoneSystem() + "/" + DeviceInfoService.getMemory() + ")";
                m_jobject["deviceId"] = deviceId;
                m_jobject["user_ID"] = userId;
                m_jobject["deviceModel"] = DeviceInfoService.getMachineName();
                apiCloudHelper.CreateClassInfo("deviceInfo", m_jobject.ToString());
            }
        }
        #endregion
    }
}
