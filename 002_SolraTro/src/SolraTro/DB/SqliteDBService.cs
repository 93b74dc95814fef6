/*
 * Wraps one lazily opened SQLite connection and turns every result into a list of
 * column-name-to-string dictionaries. Query and Execute build parameterised commands (@p0, @p1,
 * ...) and run under lock(this), so calls through one instance are serialised. CloseConn drops the
 * connection, and the next call reopens it. The public add, update and delete methods make the
 * change first and call AddSyncLog only if rows were affected; AddSyncLog writes to LocalDB_Log
 * while IsSyncLog is true. UpdateLogToDB replays server entries through the private Insert, Update
 * and Execute helpers in one transaction, so replayed changes are not logged again.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Web.Script.Serialization;
using SolraTro.Service;

namespace SolraTro.DB
{
    /// <summary>
    /// SQLite数据库操作类。每行数据以 字段名-值 的字典返回，NULL 返回为空字符串。
    /// IsSyncLog 为 true 时，每次增删改都写一条 LocalDB_Log 同步日志(ClassName, Operation, GUID, Field, Value, DeviceID)，
    /// SyncManage/ProjectService 读取这些日志提交到服务器。
    /// </summary>
    public class SqliteDBService
    {
        /// <summary>
        /// The connection string, already switched to '/' separators on Unix-like systems.
        /// </summary>
        private string connStr = "";
        /// <summary>
        /// Created on first use by GetConn and reused until CloseConn; null means not open.
        /// </summary>
        private SQLiteConnection conn = null;
        /// <summary>
        /// Defaults to true, so a new instance logs every successful change until the flag is
        /// cleared.
        /// </summary>
        private bool isSyncLog = true;
        private string deviceID = "";

        /// <summary>
        /// 是否记录同步日志
        /// </summary>
        public bool IsSyncLog
        {
            get { return isSyncLog; }
            set { isSyncLog = value; }
        }

        /// <summary>
        /// 写入同步日志的设备ID
        /// </summary>
        public string DeviceID
        {
            get { return deviceID; }
            set { deviceID = value; }
        }

        public SqliteDBService(string connStr)
        {
            // The native sqlite library does not see MONO_IOMAP, so the Windows path in
            // "Data Source=...\JSMXDB\x.db;" is turned into a Unix one here.
            if (System.IO.Path.DirectorySeparatorChar == '/')
            {
                connStr = connStr.Replace('\\', '/');
            }
            this.connStr = connStr;
        }

        #region 连接和执行
        private SQLiteConnection GetConn()
        {
            // GetConn takes no lock itself; every caller in this class reaches it from inside
            // lock(this).
            if (conn == null)
            {
                conn = new SQLiteConnection(connStr);
                conn.Open();
            }
            return conn;
        }

        /// <summary>
        /// 关闭连接。之后的调用会重新打开连接。
        /// </summary>
        public void CloseConn()
        {
            // Because it takes the same lock as Query and Execute, the connection is not closed in
            // the middle of one of their commands.
            lock (this)
            {
                if (conn != null)
                {
                    conn.Close();
                    conn.Dispose();
                    conn = null;
                }
            }
        }

        private static string Name(string name)
        {
            // Quotes an identifier by wrapping it in double quotes and doubling any inner quote,
            // e.g. a"b becomes "a""b". Table and field names go through this, while values are
            // bound as parameters.
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private SQLiteCommand CreateCommand(string sql, object[] values)
        {
            SQLiteCommand cmd = GetConn().CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                // Parameters are named @p0 to @pN-1 in array order, matching the placeholders
                // callers write into the SQL.
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return cmd;
        }

        private List<Dictionary<string, string>> Query(string sql, params object[] values)
        {
            List<Dictionary<string, string>> lstRet = new List<Dictionary<string, string>>();
            lock (this)
            {
                using (SQLiteCommand cmd = CreateCommand(sql, values))
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        Dictionary<string, string> dcRow = new Dictionary<string, string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            // Every value comes back as a string: NULL becomes "", and numbers are
                            // formatted with the invariant culture, so a REAL 1.5 reads "1.5"
                            // under any current culture. A later column with the same name
                            // overwrites an earlier one.
                            dcRow[reader.GetName(i)] = reader.IsDBNull(i) ? "" : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                        }
                        lstRet.Add(dcRow);
                    }
                }
            }
            return lstRet;
        }

        private int Execute(string sql, params object[] values)
        {
            lock (this)
            {
                using (SQLiteCommand cmd = CreateCommand(sql, values))
                {
                    // The affected-row count is returned; the public methods use it to decide
                    // whether to log.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 执行SQL语句(不写同步日志)
        /// </summary>
        public void ExecuteNonQuery(string sql, SQLiteParameter[] parameters)
        {
            lock (this)
            {
                // With an empty value array, CreateCommand adds no parameters, so only the
                // caller's parameters are bound.
                using (SQLiteCommand cmd = CreateCommand(sql, new object[0]))
                {
                    if (parameters != null) cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        #endregion

        #region 查询
        /// <summary>
        /// 按SQL语句查询
        /// </summary>
        public List<Dictionary<string, string>> GetDataInfo(string sql)
        {
            return Query(sql);
        }

        /// <summary>
        /// 查询表中字段等于指定值的记录
        /// </summary>
        public List<Dictionary<string, string>> GetDataInfo(string table, string field, string value)
        {
            // Rows are ordered by id, so the table needs an id column.
            return Query("select * from " + Name(table) + " where " + Name(field) + " = @p0 order by id", value);
        }

        /// <summary>
        /// 查询表中字段值在指定列表内的记录
        /// </summary>
        public List<Dictionary<string, string>> GetDataInfoIn(string table, string field, string[] values)
        {
            List<Dictionary<string, string>> lstRet = new List<Dictionary<string, string>>();
            // SQLite limits the number of parameters in one statement, so long lists are queried in parts.
            for (int start = 0; start < values.Length; start += 500)
            {
                // For example, 1200 values run as three queries of 500, 500 and 200, each
                // restarting its names at @p0. The joined result is ordered by id only within each
                // part.
                int count = Math.Min(500, values.Length - start);
                object[] partValues = new object[count];
                string[] names = new string[count];
                for (int i = 0; i < count; i++)
                {
                    partValues[i] = values[start + i];
                    names[i] = "@p" + i;
                }
                lstRet.AddRange(Query("select * from " + Name(table) + " where " + Name(field) + " in (" + string.Join(",", names) + ") order by id", partValues));
            }
            return lstRet;
        }

        /// <summary>
        /// 查询表中全部记录，where 为空时不加条件
        /// </summary>
        public List<Dictionary<string, string>> GetAllDataInfo(string table, string where)
        {
            string sql = "select * from " + Name(table);
            // where is appended as raw SQL text, not bound, so it must be valid SQL on its own.
            if (!string.IsNullOrEmpty(where))
            {
                sql += " where " + where;
            }
            return Query(sql);
        }
        #endregion

        #region 增删改
        /// <summary>
        /// 添加记录，返回影响行数
        /// </summary>
        public int AddDataInfo(string table, Dictionary<string, string> data)
        {
            // The whole dictionary is serialised to JSON as the log value, with its GUID entry (or
            // "" if absent) as the log GUID. UpdateLogToDB deserialises that same form back into a
            // row.
            int connt = Insert(table, data);
            if (connt > 0)
            {
                string guid = data.ContainsKey("GUID") ? data["GUID"] : "";
                AddSyncLog(table, "insert", guid, "", new JavaScriptSerializer().Serialize(data));
            }
            return connt;
        }

        private int Insert(string table, Dictionary<string, string> data)
        {
            List<string> lstField = new List<string>();
            List<string> lstName = new List<string>();
            List<object> lstValue = new List<object>();
            foreach (string key in data.Keys)
            {
                lstName.Add("@p" + lstField.Count);
                lstField.Add(Name(key));
                lstValue.Add(data[key]);
            }
            // Each key becomes a quoted column name and each value a parameter, in the
            // dictionary's enumeration order.
            string sql = "insert into " + Name(table) + "(" + string.Join(",", lstField) + ") values(" + string.Join(",", lstName) + ")";
            return Execute(sql, lstValue.ToArray());
        }

        /// <summary>
        /// 按GUID修改记录的字段，返回影响行数
        /// </summary>
        public int UpdateDataInfo(string table, string guid, string[] fields, string[] values)
        {
            int connt = Update(table, guid, fields, values);
            if (connt > 0)
            {
                // One log row is written per field, so updating three fields writes three update
                // entries with the same GUID.
                for (int i = 0; i < fields.Length; i++)
                {
                    AddSyncLog(table, "update", guid, fields[i], values[i]);
                }
            }
            return connt;
        }

        private int Update(string table, string guid, string[] fields, string[] values)
        {
            List<string> lstSet = new List<string>();
            // The GUID takes the slot after the field values, e.g. two fields use @p0 and @p1 and
            // the GUID uses @p2.
            object[] arrValue = new object[fields.Length + 1];
            for (int i = 0; i < fields.Length; i++)
            {
                lstSet.Add(Name(fields[i]) + " = @p" + i);
                arrValue[i] = values[i];
            }
            arrValue[fields.Length] = guid;
            string sql = "update " + Name(table) + " set " + string.Join(",", lstSet) + " where GUID = @p" + fields.Length;
            return Execute(sql, arrValue);
        }

        /// <summary>
        /// 按GUID删除记录(第三个参数未使用)
        /// </summary>
        public void DeleteDataInfo(string table, string guid, string unused)
        {
            // Every row with a matching GUID is deleted, and one log entry is written however many
            // rows went.
            if (Execute("delete from " + Name(table) + " where GUID = @p0", guid) > 0)
            {
                AddSyncLog(table, "delete", guid, "GUID", guid);
            }
        }

        /// <summary>
        /// 删除字段等于指定值的所有记录
        /// </summary>
        public void DeleteDataInfos(string table, string field, string value)
        {
            if (Execute("delete from " + Name(table) + " where " + Name(field) + " = @p0", value) > 0)
            {
                // Logged with an empty GUID plus the filter field and value, the form
                // UpdateLogToDB replays as a delete by field.
                AddSyncLog(table, "delete", "", field, value);
            }
        }
        #endregion

        #region 同步日志
        private void AddSyncLog(string className, string operation, string guid, string field, string value)
        {
            // When IsSyncLog is false nothing is written; the data change has already happened.
            if (!isSyncLog) return;
            // CreatedAt is local time formatted to the second.
            Execute("insert into LocalDB_Log(ClassName,Operation,GUID,Field,Value,DeviceID,CreatedAt) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6)",
                className, operation, guid, field, value, deviceID, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        /// <summary>
        /// 执行服务器下发的修改日志(不再写同步日志)
        /// </summary>
        public void UpdateLogToDB(List<ServerDB_Log> lstServerDBLog)
        {
            lock (this)
            {
                // All entries commit together. If any entry throws, the using block disposes the
                // transaction without Commit, which rolls it back.
                using (SQLiteTransaction trans = GetConn().BeginTransaction())
                {
                    foreach (ServerDB_Log log in lstServerDBLog)
                    {
                        if (log.Operation == "insert")
                        {
                            // An insert is skipped when a row with that GUID already exists, so
                            // replaying the same entry twice does not duplicate it.
                            if (GetDataInfo(log.ClassName, "GUID", log.GUID).Count == 0)
                            {
                                // The private helpers are used instead of the public methods,
                                // which would write each change back into LocalDB_Log.
                                Insert(log.ClassName, new JavaScriptSerializer().Deserialize<Dictionary<string, string>>(log.Value));
                            }
                        }
                        else if (log.Operation == "update")
                        {
                            Update(log.ClassName, log.GUID, new string[] { log.Field }, new string[] { log.Value });
                        }
                        else if (log.Operation == "delete")
                        {
                            // Deletes use the logged field and value, so both the per-GUID and the
                            // by-field entries that AddSyncLog writes are replayed.
                            Execute("delete from " + Name(log.ClassName) + " where " + Name(log.Field) + " = @p0", log.Value);
                        }
                    }
                    trans.Commit();
                }
            }
        }
        #endregion
    }
}
