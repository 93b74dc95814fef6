// Part of the replacement of the sync server of 002_SolraTro: the server's copies of the user and project
// databases, made from SolraTro's own schema (DBVerServive) and kept up to date with the changes devices post.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using SolraTro;
using SolraTro.DB;
using SolraTro.Service;

namespace SyncServer
{
    static class ServerDatabase
    {
        /// <summary>
        /// Applies posted change-log rows to the database, made from the schema if it does not exist yet.
        /// </summary>
        public static void Apply(string path, JArray rows)
        {
            SqliteDBService db = Open(path);
            db.UpdateLogToDB(rows.ToObject<List<ServerDB_Log>>());
            db.CloseConn();
        }

        /// <summary>
        /// A new database file holding every table of the schema.
        /// </summary>
        public static void Create(string path)
        {
            Open(path).CloseConn();
        }

        /// <summary>
        /// Whether the project database names the user as creator, manager or member.
        /// </summary>
        public static bool HasMember(string path, string userID)
        {
            SqliteDBService db = Open(path);
            try
            {
                foreach (Dictionary<string, string> row in db.GetAllDataInfo("ProjectListInfo", ""))
                {
                    if (row["UserID"] == userID || row["Fzr"] == userID || row["Creator"] == userID) return true;
                }
                return db.GetDataInfo("ProjectMemberRight", "PersonGUID", userID).Count > 0;
            }
            finally
            {
                db.CloseConn();
            }
        }

        static SqliteDBService Open(string path)
        {
            bool isNew = !File.Exists(path);
            SqliteDBService db = new SqliteDBService("Data Source=" + path + ";");
            db.IsSyncLog = false;
            if (isNew) DBVerServive.UpdateDBSchema(db);
            return db;
        }
    }
}
