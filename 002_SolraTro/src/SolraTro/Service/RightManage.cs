/*
 * Resolves project permissions for members. RightNum maps six right codes to Chinese labels and is
 * built on first read. GetProjectRight looks up a user's rights string in ProjectMemberRight.
 * Failing that, it grants every code when the user is the project's Fzr in ProjectListInfo, and it
 * caches the result in a static dictionary for the life of the process. GetRight and SaveRight
 * read and replace all member rows of one project, then close the connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SolraTro.Service
{
    public class RightManage
    {
        public static string Right_View = "View";
        public static string Right_AddChildProject = "AddChildProject";
        public static string Right_AddWork = "AddWork";
        public static string Right_ReleaseWork = "ReleaseWork";
        public static string Right_SetRight = "SetRight";
        public static string Right_AddMember = "AddMember";

        static Dictionary<string, string> rightNum = null;
        /// <summary>
        /// Builds the map through InitRightManage while it is null. A later direct call to
        /// InitRightManage replaces the dictionary.
        /// </summary>
        public static Dictionary<string, string> RightNum
        {
            get
            {
                if (rightNum == null)
                {
                    InitRightManage();
                }
                return RightManage.rightNum;
            }
        }
        /// <summary>
        /// 人员权限
        /// </summary>
        static Dictionary<string, string> projectRightNumber = new Dictionary<string, string>();

        public static void InitRightManage()
        {
            rightNum=new Dictionary<string,string>();
            rightNum.Add(Right_View,"查看");
            rightNum.Add(Right_AddChildProject,"创建子项目");
            rightNum.Add(Right_AddWork,"创建事务");
            rightNum.Add(Right_ReleaseWork,"下达事务");
            rightNum.Add(Right_SetRight, "设置权限");
            rightNum.Add(Right_AddMember, "添加成员");
        }
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// 获取用户的权限
        /// </summary>
        /// <param name="projectSqlite"></param>
        /// <param name="projectGUID"></param>
        /// <param name="userID"></param>
        /// <returns></returns>
        private static String GetProjectRight(DB.SqliteDBService projectSqlite, string projectGUID, String userID)
        {
            String right = "";
            // The newline separator keeps the project and user parts distinct within one key.
            string cacheKey = projectGUID + "\n" + userID;
            if (projectRightNumber.ContainsKey(cacheKey))
            {
                right = projectRightNumber[cacheKey];
            }
            else
            {
                string strSql = "select * from ProjectMemberRight Where ProjectGUID='" + EscapeSql(projectGUID) + "' and PersonGUID='" + EscapeSql(userID) + "'";
                List<Dictionary<String, String>> lstRet = projectSqlite.GetDataInfo(strSql);
                if (lstRet.Count > 0)
                {
                    // Only the first matching row is used when a person has several.
                    right = lstRet[0]["RightNumber"];
                }
                else
                {
                    List<Dictionary<String, String>> lstItems = projectSqlite.GetDataInfo("ProjectListInfo", "GUID", projectGUID);
                    if (lstItems.Count > 0)
                    {
                        String managerPersonGUID = lstItems[0]["Fzr"];
                        if (managerPersonGUID == userID)
                        {
                            // The project's Fzr gets every code joined by commas:
                            // "View,AddChildProject,AddWork,ReleaseWork,SetRight,AddMember".
                            right = String.Join(",", RightNum.Keys.ToArray());
                        }
                    }
                }
                // Empty results are cached too. A pair already cached keeps its value even after
                // SaveRight rewrites the table in this process.
                projectRightNumber.Add(cacheKey, right);
            }
            return right;
        }
        public static bool CheckRight(DB.SqliteDBService projectSqlite, String rightName, string projectGUID, string userID)
        {
            String right = GetProjectRight(projectSqlite, projectGUID, userID);
            // This is a substring test on the comma-joined text. Example: rights "View,AddWork"
            // with rightName "AddWork" gives true, and "Work" would also give true.
            if (right.Contains(rightName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static Dictionary<string, string> GetRight(DB.SqliteDBService projectSqlite, string projectGUID)
        {
            Dictionary<string, string> dcPersonRight = new Dictionary<string, string>();
            if (projectSqlite != null)
            {
                List<Dictionary<String, String>> lstRet = projectSqlite.GetDataInfo("ProjectMemberRight", "ProjectGUID", projectGUID);
                foreach (Dictionary<String, String> item in lstRet)
                {
                    string personGUID = item["PersonGUID"];
                    string rightNumber = item["RightNumber"];
                    // When a person has duplicate rows, the first row's RightNumber is kept.
                    if (!dcPersonRight.ContainsKey(personGUID))
                    {
                        dcPersonRight.Add(personGUID, rightNumber);
                    }
                }
                projectSqlite.CloseConn();
            }
            return dcPersonRight;
        }

        public static void SaveRight(DB.SqliteDBService projectSqlite, string userID, string projectGUID, Dictionary<string, string> dcPersonRight)
        {
            if (projectSqlite != null)
            {
                // Every row of the project is deleted before re-adding, so a person absent from
                // dcPersonRight loses all rights. userID is stored only as Creator.
                projectSqlite.DeleteDataInfos("ProjectMemberRight", "ProjectGUID", projectGUID);

                foreach (string personGUID in dcPersonRight.Keys)
                {
                    Dictionary<String, String> dc = new Dictionary<string, string>();
                    dc.Add("ProjectGUID", projectGUID);
                    dc.Add("PersonGUID", personGUID);
                    dc.Add("RightNumber", dcPersonRight[personGUID]);
                    dc.Add("Creator", userID);
                    dc.Add("CreatedTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    projectSqlite.AddDataInfo("ProjectMemberRight", dc);
                }
                projectSqlite.CloseConn();
            }
        }
    }
}
