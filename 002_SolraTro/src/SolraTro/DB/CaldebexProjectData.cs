/*
 * Locates, opens and counts per-user project databases, stored as one SQLite file per project
 * under a JsmsoftDB folder beside the executable. Static helpers map a project GUID to its file
 * path, seed new files from a template database, list the files present, and cache one
 * SqliteDBService per GUID for the life of the process. An instance is bound to a user ID. It
 * reads each project's first ProjectListInfo row and cross-references it with link tables in the
 * user's own database. LoadRelateNum passes view, category and tag keys to the inherited
 * AddRelateNum. GetProjectList returns the rows for one view and sets FatherGUID on projects
 * listed inside another project.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SolraTro.DB
{
    public class CaldebexProjectData : CaldebexData
    {
        /// <summary>
        /// Keys naming the project views. LoadRelateNum passes them, alongside raw category and tag
        /// IDs, as counting keys, and GetProjectList compares uiType against them with ordinary
        /// string equality.
        /// </summary>
        public static string UI_Type_Project_Default = "defaultType";//默认的分类类型UI
        public static string UI_Type_Project_Type = "projectType";   //分类的数据UI
        public static string UI_Type_Project_Tag = "projectTag";     //标签的数据UI
        public static string UI_Type_Project_Search = "projectSeaarch";     //搜索的数据UI
        public static string UI_Type_Project_All = "allProject";     //全部的数据UI
        public static string UI_Type_Project_Participant = "participantProject";     //参与的数据UI
        public static string UI_Type_Project_Attention = "attentionProject";    //关注的数据UI
        public static string UI_Type_Project_Responsibly = "responsiblyProject";    //负责的数据UI
        public static string UI_Type_Project_Recycle = "recycleProject";    //回收站的数据UI


        /// <summary>
        /// Shared by all instances. A GUID is added only once its file exists, so a missing file is
        /// checked again on every call.
        /// </summary>
        static Dictionary<string, SqliteDBService> dcSqliteDBServce = new Dictionary<string, SqliteDBService>();
        public static SqliteDBService GetSqlliteDBService(string projectGUID)
        {
            if (!dcSqliteDBServce.ContainsKey(projectGUID))
            {
                string sqlitePath = GetProjectDBPath(projectGUID);

                if (System.IO.File.Exists(sqlitePath))
                {

                    string sqliteConnStr = "Data Source=" + sqlitePath + ";";


                    SqliteDBService sqliteService = new SqliteDBService(sqliteConnStr);
                    // These values are set once, when the service is created. Because the instance
                    // is cached, a later change to SyncManage.deviceID does not reach it.
                    sqliteService.IsSyncLog = true;
                    sqliteService.DeviceID = SolraTro.Service.SyncManage.deviceID;
                    dcSqliteDBServce.Add(projectGUID, sqliteService);

                }


            }

            // Returns null when no file exists at GetProjectDBPath for this GUID.
            return dcSqliteDBServce.ContainsKey(projectGUID) ?
                dcSqliteDBServce[projectGUID] : null;
        }


        /// <summary>
        /// Files are grouped by the first two characters of the GUID, e.g. "ab12..." maps to
        /// SolsaroDB\ab\ab12....db. The GUID must be at least two characters or Substring throws.
        /// </summary>
        public static string GetProjectDBPath(string projectGUID)
        {
            // For GUID "ab12" the path is StartupPath\JsmsoftDB\ab\ab12.db.
            string dbPath = Application.StartupPath + @"\JsmsoftDB\" +
            projectGUID.Substring(0, 2) + @"\" + projectGUID + ".db";

            return dbPath;
        }

        public static void InitChildProjectDirectory(string childProjectGUID)
        {
            // Builds the same two-character folder that GetProjectDBPath uses. CreateDirectory
            // does nothing when the folder exists, and it must run before the copy so File.Copy
            // has a destination folder.
            string childProjectDir = Application.StartupPath + @"\JsmsoftDB\" +
                                         childProjectGUID.Substring(0, 2);
            System.IO.Directory.CreateDirectory(childProjectDir);
            CopyChildProjectDB(childProjectDir, childProjectGUID);
        }

        /// <summary>
        /// Seeds a new project file from the template jsmsoft_doc.db. An existing file is never
        /// overwritten; an absent template is first made from the database schema.
        /// </summary>
        public static void CopyChildProjectDB(string childProjectDir,
            string childProjectGUID)
        {
            string destProjectFileName = childProjectGUID + ".db";
            string destProjectPath = childProjectDir + @"\" + destProjectFileName;
            if (System.IO.File.Exists(destProjectPath))
            {
                return;
            }
            string sourceProjectDBPath = Application.StartupPath + @"\jsmsoft_doc.db";
            if (!System.IO.File.Exists(sourceProjectDBPath))
            {
                DBVerServive.CreateDB(sourceProjectDBPath);
            }
            // If the template is still absent after CreateDB, nothing is copied and no error is
            // raised.
            if (System.IO.File.Exists(sourceProjectDBPath))
            {

                System.IO.File.Copy(sourceProjectDBPath, destProjectPath);




            }
        }

        /// <summary>
        /// Returns every file name, without its extension, found one level below SolsaroDB as a
        /// project GUID. Files in the root folder itself are ignored, and a .db file in a subfolder
        /// is treated as a project when it is at the path GetProjectDBPath gives for its name.
        /// </summary>
        public static List<string> GetLocalProjectList()
        {
            List<string> lstProject = new List<string>();
            string solsaroDBPath = Application.StartupPath + @"\JsmsoftDB\";
            if (!System.IO.Directory.Exists(solsaroDBPath))
                System.IO.Directory.CreateDirectory(solsaroDBPath);
            // Only the immediate subfolders are searched, matching the two-level layout
            // GetProjectDBPath produces.
            var directories = System.IO.Directory.GetDirectories(solsaroDBPath);
            for (int i = 0; i < directories.Length; i++)
            {
                var files = System.IO.Directory.GetFiles(directories[i], "*.db");
                foreach (string filePath in files)
                {
                    System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
                    // Cuts the name at its last dot, so "ab12.db" gives "ab12" and "x.y.db" gives
                    // "x.y".
                    string projectGUID = fi.Name.Substring(0, fi.Name.LastIndexOf("."));
                    // Keeps a file only when it lies in the folder named by its own first two
                    // characters. For example, JsmsoftDB\ab\ab12.db counts but
                    // JsmsoftDB\cd\ab12.db does not. A one-character name makes Substring throw.
                    if (System.IO.File.Exists(GetProjectDBPath(projectGUID)))
                        lstProject.Add(projectGUID);
                }
            }

            return lstProject;
        }


        /// <summary>
        /// Compared with each project's Fzr column: equal means the Responsibly view and unequal
        /// means the Participant view, so each project falls into exactly one of the two.
        /// </summary>
        string userID = "";
        //当前用户关注的项目
        public List<string> lstAttenionGUID = new List<string>();
        public CaldebexProjectData(string userID)
        {
            this.userID = userID;
        }

        public override void LoadRelateNum(SqliteDBService sqliteDBService)
        {
            // Starts from a new dictionary, so counts from a previous call are discarded rather
            // than added to.
            dcRelateNum = new Dictionary<string, int>();
            List<string> lstProjectGUID = GetLocalProjectList();

            List<Dictionary<string, string>> lstProjectList = new List<Dictionary<string, string>>();
            // Opens each project's own file and keeps its first ProjectListInfo row. Projects with
            // no row are left out of every count.
            foreach (string projectGUID in lstProjectGUID)
            {
                SqliteDBService projSqlService = GetSqlliteDBService(projectGUID);
                var projInfo = projSqlService.GetAllDataInfo("ProjectListInfo", "");
                if (projInfo.Count > 0)
                {
                    var dcInfo = projInfo[0];
                    lstProjectList.Add(dcInfo);
                }
            }
            //计算关注的GUID列表
            string attentionProjectType = "AttentionProject";
            // Attention is stored as a link under the fixed type ID AttentionProject in the user's
            // database.
            var lstAttention = sqliteDBService.GetDataInfo(
                  "UserProjectTypeContrast", "UserProjectTypeID", attentionProjectType);
            List<string> lstAttentionGUID = new List<string>();
            foreach (Dictionary<string, string> dcItem in lstAttention)
            {
                Dictionary<string, string> dcAttention = dcItem as Dictionary<string, string>;
                lstAttentionGUID.Add(dcAttention["UserProjectListID"]);
            }

            // Replaces the public list instead of clearing it, so references taken earlier keep
            // their old contents.
            this.lstAttenionGUID = lstAttentionGUID;


            //以下的数据可以用来辅助搜索结果列表
            var lstProjectType = sqliteDBService.GetDataInfo(
                 "select * from UserProjectTypeContrast");
            // Item IDs linked to any category. AttentionProject links are included, since this
            // query has no filter, so they are also counted under that key below.
            List<string> lstTypeProject = new List<string>();
            foreach (Dictionary<string, string> dcItem in lstProjectType)
            {
                Dictionary<string, string> dcContrast = dcItem as Dictionary<string, string>;
                lstTypeProject.Add(dcContrast["UserProjectListID"]);
            }
            // Filled in the loop below with the local projects that have a category link, and used
            // as the filter for the category counts.
            List<string> lstTagProject = new List<string>();
            var lstTag = sqliteDBService.GetDataInfo(
                "select * from UserProjectTagContrast");
            List<string> lstTagGUID = new List<string>();
            foreach (Dictionary<string, string> dcItem in lstTag)
            {
                Dictionary<string, string> dcContrast = dcItem as Dictionary<string, string>;
                lstTagGUID.Add(dcContrast["UserProjectListID"]);
            }

            List<string> lstInTag = new List<string>();


            // One pass over the local projects feeds the fixed view keys. The category and tag
            // keys come from the link tables afterwards.
            foreach (Dictionary<string, string> dcProject in lstProjectList)
            {
                AddRelateNum(UI_Type_Project_All);

                if (dcProject["Fzr"] == userID)
                {
                    AddRelateNum(UI_Type_Project_Responsibly);
                }
                if (lstAttentionGUID.Contains(dcProject["GUID"]))
                {
                    AddRelateNum(UI_Type_Project_Attention);
                }
                if (dcProject["Fzr"] != userID)
                {
                    AddRelateNum(UI_Type_Project_Participant);
                }
                // Queries each project's database again for its deleted UserWorkList rows. A
                // project counts once in the recycle view however many deleted items it holds.
                if (GetReqBug(dcProject["GUID"], true).Count > 0)
                {
                    AddRelateNum(UI_Type_Project_Recycle);
                }

                if (lstTypeProject.Contains(dcProject["GUID"]))
                {
                    lstTagProject.Add(dcProject["GUID"]);
                }

                if (lstTagGUID.Contains(dcProject["GUID"]))
                {
                    lstInTag.Add(dcProject["GUID"]);
                }
            }

            // The same list serves both passes below, so a joined tag key that matches one already
            // seen in the category pass is skipped too.
            List<string> lstContrastGUID = new List<string>();
            foreach (Dictionary<string, string> dcContrast in lstProjectType)
            {
                // Example: links (T1,P1), (T1,P1), (T2,P1), with P1 local, pass T1 and T2 once
                // each to AddRelateNum. A link to a project with no local file is ignored.
                string contrastGUID = dcContrast["UserProjectTypeID"] + dcContrast["UserProjectListID"];
                if (lstContrastGUID.Contains(contrastGUID))
                {
                    continue;
                }
                lstContrastGUID.Add(contrastGUID);
                //只统计符合条件的项目
                if (lstTagProject.Contains(dcContrast["UserProjectListID"]))
                {
                    AddRelateNum(dcContrast["UserProjectTypeID"]);
                }
            }

            foreach (Dictionary<string, string> dcContrast in lstTag)
            {
                // The keys here are tag IDs. They go to the same AddRelateNum as the category IDs,
                // so both kinds share one count dictionary.
                string contrastGUID = dcContrast["UserProjectTagID"] + dcContrast["UserProjectListID"];
                if (lstContrastGUID.Contains(contrastGUID))
                {
                    continue;
                }
                lstContrastGUID.Add(contrastGUID);
                //只统计符合条件的项目
                if (lstInTag.Contains(dcContrast["UserProjectListID"]))
                {
                    AddRelateNum(dcContrast["UserProjectTagID"]);
                }

            }
        }

        /// <summary>
        /// Returns the projects for one view. uiValue is used only by the category and tag views.
        /// Unknown types return an empty list.
        /// </summary>
        public List<Dictionary<string, string>> GetProjectList(
            SqliteDBService sqliteDBService, string uiType, string uiValue)
        {
            List<Dictionary<string, string>> lstProject =
                new List<Dictionary<string, string>>();
            // Re-reads every local project row on each call, as LoadRelateNum does, and then
            // filters by view. The rows keep the order of GetLocalProjectList.
            List<string> lstProjectGUID = GetLocalProjectList();

            List<Dictionary<string, string>> lstProjectList = new List<Dictionary<string, string>>();
            foreach (string projectGUID in lstProjectGUID)
            {
                SqliteDBService projSqlService = GetSqlliteDBService(projectGUID);
                var projInfo = projSqlService.GetAllDataInfo("ProjectListInfo", "");
                if (projInfo.Count > 0)
                {
                    var dcInfo = projInfo[0];
                    lstProjectList.Add(dcInfo);
                }
            }


            if (uiType == UI_Type_Project_All)
            {
                foreach (var dcProject in lstProjectList)
                {
                    lstProject.Add(dcProject);
                }

            }
            else if (uiType == UI_Type_Project_Responsibly)
            {
                foreach (var dcProject in lstProjectList)
                {
                    if (dcProject["Fzr"] == userID)
                    {
                        lstProject.Add(dcProject);
                    }
                }
            }
            else if (uiType == UI_Type_Project_Participant)
            {
                foreach (var dcProject in lstProjectList)
                {

                    // The exact complement of the Responsibly branch, so the two views together
                    // cover every project.
                    if (dcProject["Fzr"] != userID)
                    {
                        lstProject.Add(dcProject);
                    }
                }
            }
            else if (uiType == UI_Type_Project_Attention)
            {

                string projectTag = "AttentionProject";
                // Reads the AttentionProject links fresh from the user's database instead of using
                // lstAttenionGUID from the last load.
                var lstCon = sqliteDBService.GetDataInfo(
                      "UserProjectTypeContrast", "UserProjectTypeID", projectTag);
                List<string> lstItemGUID = new List<string>();
                foreach (Dictionary<string, string> dcItem in lstCon)
                {
                    Dictionary<string, string> dcContrast = dcItem as Dictionary<string, string>;
                    lstItemGUID.Add(dcContrast["UserProjectListID"]);
                }

                foreach (var dcProject in lstProjectList)
                {
                    if (lstItemGUID.Contains(dcProject["GUID"]))
                    {
                        lstProject.Add(dcProject);
                    }
                }
            }
            else if (uiType == UI_Type_Project_Recycle)
            {
                // The projects holding deleted requirements and bugs, which are listed under them.
                foreach (var dcProject in lstProjectList)
                {
                    if (GetReqBug(dcProject["GUID"], true).Count > 0)
                    {
                        lstProject.Add(dcProject);
                    }
                }
            }
            else if (uiType == UI_Type_Project_Type)
            {
                // Here uiValue is the category ID to match in the UserProjectTypeID column.
                var lstCon = sqliteDBService.GetDataInfo(
                      "UserProjectTypeContrast", "UserProjectTypeID", uiValue);
                List<string> lstItemGUID = new List<string>();
                foreach (Dictionary<string, string> dcItem in lstCon)
                {
                    Dictionary<string, string> dcContrast = dcItem as Dictionary<string, string>;
                    lstItemGUID.Add(dcContrast["UserProjectListID"]);
                }


                foreach (var dcProject in lstProjectList)
                {
                    if (lstItemGUID.Contains(dcProject["GUID"]))
                    {
                        lstProject.Add(dcProject);
                    }
                }
            }
            else if (uiType == UI_Type_Project_Tag)
            {
                // Here uiValue is the tag ID to match in the UserProjectTagID column.
                var lstCon = sqliteDBService.GetDataInfo(
                      "UserProjectTagContrast", "UserProjectTagID", uiValue);
                List<string> lstItemGUID = new List<string>();
                foreach (Dictionary<string, string> dcItem in lstCon)
                {
                    Dictionary<string, string> dcContrast = dcItem as Dictionary<string, string>;
                    lstItemGUID.Add(dcContrast["UserProjectListID"]);
                }


                foreach (var dcProject in lstProjectList)
                {
                    if (lstItemGUID.Contains(dcProject["GUID"]))
                    {
                        lstProject.Add(dcProject);
                    }
                }
            }


            // Indexes the selected rows by GUID so that child links can update them in place. Add
            // throws if two local projects report the same GUID.
            Dictionary<string, Dictionary<string, string>> dcProject2 =
new Dictionary<string, Dictionary<string, string>>();
            foreach (Dictionary<string, string> dcProject in lstProject)
            {
                dcProject2.Add(dcProject["GUID"], dcProject);
            }
            // Scans every local project, not only the selected ones, for UserWorkType rows whose
            // GUID matches a selected project. The project owning that row becomes its FatherGUID,
            // and when there are several owners the last one in GetLocalProjectList order wins.
            foreach (string projectGUID in lstProjectGUID)
            {
                SqliteDBService projSqlService = GetSqlliteDBService(projectGUID);
                var lstCon = GetChildProject(projectGUID);
                foreach (Dictionary<string, string> dc in lstCon)
                {
                    string proGUID = dc["GUID"];
                    if (dcProject2.ContainsKey(proGUID))
                    {
                        var dcPro = dcProject2[proGUID];
                        if (!dcPro.ContainsKey("FatherGUID"))
                        {
                            // Adds the key when it is absent and overwrites it otherwise, so only
                            // the most recent owner is kept.
                            dcPro.Add("FatherGUID", projectGUID);
                        }
                        else
                        {
                            dcPro["FatherGUID"] = projectGUID;
                        }
                    }
                }
            }


            // The returned dictionaries are the same objects whose FatherGUID was set above.
            return lstProject;
        }

        public List<Dictionary<string, string>> GetChildProject(string projectGUID)
        {
            // Reads every UserWorkType row from the given project's own database. GetProjectList
            // treats each row's GUID as a child project of that project.
            var projectSqliteService = GetSqlliteDBService(projectGUID);
            var lstCon = projectSqliteService.GetAllDataInfo("UserWorkType", "");
            return lstCon;
        }

        /// <summary>
        /// Work items not marked deleted (or, for the recycle bin, those marked deleted), in id order.
        /// </summary>
        public List<Dictionary<string, string>> GetReqBug(string projectGUID, bool isDelete = false)
        {
            var projectSqliteService = GetSqlliteDBService(projectGUID);
            // With isDelete true the filter is IsDelete = 1, and otherwise IsDelete != 1. In SQL
            // the second form also drops rows whose IsDelete is NULL.
            string sql = "select * from UserWorkList where IsDelete " + (isDelete ? "=" : "!=") + " 1 order by id";
            var lstCon = projectSqliteService.GetDataInfo(sql);
            return lstCon;
        }

    }
}
