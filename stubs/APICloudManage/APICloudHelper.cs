// Replacement of the outside cloud client APICloudManage.APICloudHelper (the cloud store cannot be had).
// Each cloud class (deviceInfo, AppVerInfo, userinfo, loginValidInfo, ...) is kept as a JSON array of records
// in APICloudData\<class>.json beside the program on this machine.
// Filters are answered for real: "where" with field equality, "and" lists and "inq" lists, and "fields".
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace APICloudManage
{
    public class APICloudHelper
    {
        static readonly object fileLock = new object();
        readonly string dataPath;

        public APICloudHelper()
        {
            dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "APICloudData");
        }

        /// <summary>
        /// 按条件查询类的记录，返回 JSON 数组
        /// </summary>
        public string QueryClassByFilter(string className, string filter)
        {
            JObject jFilter = String.IsNullOrEmpty(filter) ? new JObject() : JObject.Parse(filter);
            JArray result = new JArray();
            foreach (JObject record in ReadClass(className).Cast<JObject>())
            {
                if (Match(record, jFilter["where"]))
                {
                    result.Add(SelectFields(record, jFilter["fields"] as JObject));
                }
            }
            return result.ToString(Newtonsoft.Json.Formatting.None);
        }

        /// <summary>
        /// 新增一条记录
        /// </summary>
        public void CreateClassInfo(string className, string json)
        {
            lock (fileLock)
            {
                JArray records = ReadClass(className);
                JObject record = JObject.Parse(json);
                string now = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                record["id"] = Guid.NewGuid().ToString("N");
                record["createdAt"] = now;
                record["updatedAt"] = now;
                records.Add(record);
                WriteClass(className, records);
            }
        }

        /// <summary>
        /// 按 id 修改记录的字段
        /// </summary>
        public void EditClassByID(string className, string id, string json)
        {
            lock (fileLock)
            {
                JArray records = ReadClass(className);
                JObject record = records.Cast<JObject>().FirstOrDefault(r => (string)r["id"] == id);
                if (record == null) return;
                foreach (JProperty field in JObject.Parse(json).Properties())
                {
                    if (field.Name != "id") record[field.Name] = field.Value;
                }
                record["updatedAt"] = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
                WriteClass(className, records);
            }
        }

        /// <summary>
        /// 上传文件，返回文件的下载地址
        /// </summary>
        public string Upload(string kind, string localPath)
        {
            string dir = Path.Combine(Path.Combine(dataPath, kind), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string serverPath = Path.Combine(dir, Path.GetFileName(localPath));
            File.Copy(localPath, serverPath);
            return new Uri(serverPath).AbsoluteUri;
        }

        static bool Match(JObject record, JToken where)
        {
            JObject conditions = where as JObject;
            if (conditions == null) return true;
            foreach (JProperty condition in conditions.Properties())
            {
                if (condition.Name == "and")
                {
                    if (!condition.Value.All(c => Match(record, c))) return false;
                }
                else if (condition.Value is JObject && condition.Value["inq"] != null)
                {
                    if (!condition.Value["inq"].Any(v => SameValue(record[condition.Name], v))) return false;
                }
                else if (!SameValue(record[condition.Name], condition.Value))
                {
                    return false;
                }
            }
            return true;
        }

        static bool SameValue(JToken stored, JToken wanted)
        {
            return stored != null && stored.Type != JTokenType.Null && stored.ToString() == wanted.ToString();
        }

        static JObject SelectFields(JObject record, JObject fields)
        {
            if (fields == null || !fields.HasValues) return record;
            bool onlyListed = fields.Properties().Any(f => (bool)f.Value);
            JObject selected = new JObject();
            foreach (JProperty field in record.Properties())
            {
                JToken flag = fields[field.Name];
                bool keep = onlyListed ? (flag != null && (bool)flag) : (flag == null || (bool)flag);
                if (keep) selected[field.Name] = field.Value;
            }
            return selected;
        }

        string ClassPath(string className)
        {
            return Path.Combine(dataPath, className + ".json");
        }

        JArray ReadClass(string className)
        {
            lock (fileLock)
            {
                string path = ClassPath(className);
                return File.Exists(path) ? JArray.Parse(File.ReadAllText(path)) : new JArray();
            }
        }

        void WriteClass(string className, JArray records)
        {
            Directory.CreateDirectory(dataPath);
            File.WriteAllText(ClassPath(className), records.ToString());
        }
    }
}
