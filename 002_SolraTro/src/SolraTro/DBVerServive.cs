using System;
using System.Collections.Generic;

using SolraTro.DB;
using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 数据库版本检查：建立数据库缺少的表。
    /// 用户数据库(JSMXDB\用户ID.db)和项目数据库(JsmsoftDB\xx\项目GUID.db)使用同一结构，
    /// 新建项目时复制的空项目库 jsmsoft_doc.db 也由此结构生成。
    /// </summary>
    public class DBVerServive
    {
        /// <summary>
        /// 当前数据库版本(保存在 PRAGMA user_version)
        /// </summary>
        public static int DBVersion = 1;

        /// <summary>
        /// 数据库结构：每张表的建表语句
        /// </summary>
        public static string[] DBSchema = new string[]
        {
            "create table if not exists UserContactPersonList(id integer primary key autoincrement, GUID text, UserID text, ContactPersonID text, ContactPersonName text, RemarkName text, Remark text, PhoneNum text, HeadImgUrl text, Sex text, Birthday text, Email text, QQ text, ContactDate text, ContactStickNum text default '0', IsDelete text default '0', CreatedAt text)",
            "create table if not exists UserContactPersonType(id integer primary key autoincrement, GUID text, TypeName text, FatherID text, ShowAllState text, CreatedAt text)",
            "create table if not exists UserContactPersonTypeContrast(id integer primary key autoincrement, GUID text, UserContactPersonListID text, UserContactPersonTypeID text, CreatedAt text)",
            "create table if not exists UserPersonTag(id integer primary key autoincrement, GUID text, UserID text, TagName text, CreatedAt text)",
            "create table if not exists UserPersonTagContrast(id integer primary key autoincrement, GUID text, UserPersonListID text, UserPersonTagID text, CreatedAt text)",
            "create table if not exists UserWorkList(id integer primary key autoincrement, GUID text, FatherGUID text, UserID text, WorkContent text, WorkDate text, WorkTime text, WorkState text, ProcessState text, IsDelete text default '0', IsComment text, Important text default '0', IsTopTime text, IsToWork text, DeleteTime text, FinishTime text, ReceiveState text, FromID text, FromName text, FromTime text, ToID text, ToName text, ToTime text, Location text, CreatedAt text)",
            "create table if not exists UserWorkList_log(id integer primary key autoincrement, GUID text, UserID text, WorkGUID text, Title text, Content text, VerInfo text, CreatedAt text)",
            "create table if not exists UserWorkType(id integer primary key autoincrement, GUID text, UserID text, TypeName text, FatherID text, ShowAllState text, Attribute text, CreatedAt text)",
            "create table if not exists UserWorkTypeContrast(id integer primary key autoincrement, GUID text, UserWorkListID text, UserWorkTypeID text, CreatedAt text)",
            "create table if not exists UserWorkTag(id integer primary key autoincrement, GUID text, UserID text, TagName text, CreatedAt text)",
            "create table if not exists UserWorkTagContrast(id integer primary key autoincrement, GUID text, UserWorkListID text, UserWorkTagID text, CreatedAt text)",
            "create table if not exists UserWorkComment(id integer primary key autoincrement, GUID text, UserID text, UserName text, UserWorkListID text, CommentContent text, LikeType text, CreatedAt text)",
            "create table if not exists UserWorkAttachment(id integer primary key autoincrement, GUID text, UserWorkListID text, UserPersonListID text, FileName text, FilePath text, FileType text, FileSize text, FileServerUrl text, CreatedAt text)",
            "create table if not exists UserMessageList(id integer primary key autoincrement, GUID text, FatherGUID text, UserID text, Title text, Content text, Type text, RelateGUID text, IsDelete text default '0', Important text default '0', IsFavorite text, ReceiveState text, FromID text, ToID text, ToName text, ToTime text, CreatedAt text)",
            "create table if not exists UserMessageType(id integer primary key autoincrement, GUID text, UserID text, TypeName text, FatherID text, ShowAllState text, CreatedAt text)",
            "create table if not exists UserMessageTypeContrast(id integer primary key autoincrement, GUID text, UserMessageListID text, UserMessageTypeID text, CreatedAt text)",
            "create table if not exists UserMessageTag(id integer primary key autoincrement, GUID text, UserID text, TagName text, CreatedAt text)",
            "create table if not exists UserMessageTagContrast(id integer primary key autoincrement, GUID text, UserMessageListID text, UserMessageTagID text, CreatedAt text)",
            "create table if not exists UserArticleList(id integer primary key autoincrement, GUID text, FatherGUID text, ArticleGUID text, UserID text, WorkContent text, WorkContentList text, WorkDate text, IsDelete text default '0', Important text default '0', IsAttachment text, IsComment text, FinishTime text, ProcessTime text, ReceiveState text, FromID text, FromTime text, ToID text, CreatedAt text)",
            "create table if not exists UserArticleType(id integer primary key autoincrement, GUID text, UserID text, TypeName text, FatherID text, ShowAllState text, CreatedAt text)",
            "create table if not exists UserArticleTypeContrast(id integer primary key autoincrement, GUID text, UserArticleListID text, UserArticleTypeID text, CreatedAt text)",
            "create table if not exists UserArticleTag(id integer primary key autoincrement, GUID text, UserID text, TagName text, CreatedAt text)",
            "create table if not exists UserArticleTagContrast(id integer primary key autoincrement, GUID text, UserArticleListID text, UserArticleTagID text, CreatedAt text)",
            "create table if not exists UserProjectType(id integer primary key autoincrement, GUID text, UserID text, TypeName text, FatherID text, ShowAllState text, CreatedAt text)",
            "create table if not exists UserProjectTypeContrast(id integer primary key autoincrement, GUID text, UserProjectListID text, UserProjectTypeID text, CreatedAt text)",
            "create table if not exists UserProjectTag(id integer primary key autoincrement, GUID text, UserID text, TagName text, CreatedAt text)",
            "create table if not exists UserProjectTagContrast(id integer primary key autoincrement, GUID text, UserProjectListID text, UserProjectTagID text, CreatedAt text)",
            "create table if not exists UserSysSet(id integer primary key autoincrement, GUID text, Name text, Type text, Val text, DeviceID text)",
            "create table if not exists ProjectListInfo(id integer primary key autoincrement, GUID text, ProjectName text, ProjectNO text, Creator text, CreateTime text, CompleteTime text, SoftProperty text, BranchName text, FromBranchName text, UserID text, Fzr text, Doc text, CreatedAt text)",
            "create table if not exists ProjectMemberRight(id integer primary key autoincrement, GUID text, ProjectGUID text, PersonGUID text, RightNumber text, Creator text, CreatedTime text)",
            "create table if not exists LocalDB_Log(id integer primary key autoincrement, ClassName text, Operation text, GUID text, Field text, Value text, DeviceID text, CreatedAt text)",
            "create table if not exists DeviceSync_Log(id integer primary key autoincrement, DeviceID text, SyncDate text, LastSyncID text)",
        };

        /// <summary>
        /// 检查数据库版本，建立缺少的表；有修改时向服务器报告版本号。
        /// </summary>
        public void CheckDBVersion(SqliteDBService sqliteDBService)
        {
            // Reporting happens only when the schema step ran, i.e. when the file's user_version
            // differed from DBVersion.
            if (UpdateDBSchema(sqliteDBService))
            {
                // The version is sent as text.
                SyncManage.UpdateDBServer(DBVersion.ToString());
            }
        }

        /// <summary>
        /// 由数据库结构生成一个空数据库文件(新建项目用的空项目库 jsmsoft_doc.db)
        /// </summary>
        public static void CreateDB(string dbPath)
        {
            // SQLite creates a missing file when the connection opens, which GetConn does on the
            // first query below.
            SqliteDBService sqliteDBService = new SqliteDBService("Data Source=" + dbPath + ";");
            // The return value is ignored: a new file always gets every table, and an existing
            // file at the current version is left unchanged.
            UpdateDBSchema(sqliteDBService);
            // Releases the connection this method opened; no other code holds this instance.
            sqliteDBService.CloseConn();
        }

        /// <summary>
        /// 建立数据库缺少的表，返回是否修改了数据库
        /// </summary>
        public static bool UpdateDBSchema(SqliteDBService sqliteDBService)
        {
            List<Dictionary<string, string>> lstVersion = sqliteDBService.GetDataInfo("PRAGMA user_version");
            // The comparison is on strings via Query's invariant formatting, e.g. a stored 1 reads
            // "1" and matches DBVersion 1.
            if (lstVersion.Count > 0 && lstVersion[0]["user_version"] == DBVersion.ToString())
            {
                // A file already at DBVersion is not touched, and no statement runs.
                return false;
            }
            foreach (string createSql in DBSchema)
            {
                // Every statement uses if not exists, so rerunning them on a partly built file
                // only adds the missing tables. Columns added to the statement of a table that
                // already exists are not applied to it.
                sqliteDBService.ExecuteNonQuery(createSql, null);
            }
            // The version is stored only after all tables exist. If a statement throws,
            // user_version keeps its old value and the next call runs the whole list again.
            sqliteDBService.ExecuteNonQuery("PRAGMA user_version = " + DBVersion, null);
            // True tells CheckDBVersion to report the new version to the server.
            return true;
        }
    }
}
