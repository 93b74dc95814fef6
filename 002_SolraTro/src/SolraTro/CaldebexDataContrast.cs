/*
 * Builds in-memory indexes of work categories and work items from one SQLite database when it is
 * constructed. LoadWorkType reads the category rows, keyed by GUID, and groups each one under its
 * parent in DcWorkTypeFather, using the empty string as the root key. LoadRelateNum then reads the
 * top-level work items that are not deleted, plus the table linking categories to items, and
 * groups the linked item GUIDs under each category in DcWorkTypeRelate. Both loads only append to
 * the shared collections, which the properties hand out directly. AddRelateNum is the shared
 * helper that creates a key's list on first use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SolraTro.DB;
namespace SolraTro
{
    public class CaldebexDataContrast
    {

        //节点对应的数据
        Dictionary<string, Dictionary<string, string>> dcWorkType = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Keyed by each category row's GUID column, and each value is the whole row as
        /// column-to-text pairs. LoadWorkType fills it with Add, which throws if two rows share a
        /// GUID.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> DcWorkType
        {
            get { return dcWorkType; }
        }
        //工作列表数据
        Dictionary<string, Dictionary<string, string>> dcWorkList = new Dictionary<string, Dictionary<string, string>>();
        /// <summary>
        /// Holds only top-level rows (FatherGUID empty or absent) whose IsDelete is not "1", keyed
        /// by GUID. When a GUID repeats, the first row with it decides.
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> DcWorkList
        {
            get { return dcWorkList; }
        }

        //收纳箱内包含信息记录
        List<string> lstInTypeGUID = new List<string>();
        /// <summary>
        /// GUIDs of kept work items that appear as UserWorkListID in at least one
        /// UserWorkTypeContrast row. LoadRelateNum uses it to decide which links are counted per
        /// category.
        /// </summary>
        public List<string> LstInTypeGUID
        {
            get { return lstInTypeGUID; }
        }

        //父类的记录


        Dictionary<string, List<string>> dcWorkTypeFather = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a parent category GUID to its children's GUIDs. The empty-string key collects every
        /// root, including categories whose parent is not among the loaded rows.
        /// </summary>
        public Dictionary<string, List<string>> DcWorkTypeFather
        {
            get { return dcWorkTypeFather; }

        }

        //分类文档的关系记录
        Dictionary<string, List<string>> dcWorkTypeRelate = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a category GUID to the work item GUIDs linked to it, with one entry per distinct
        /// category and item pair.
        /// </summary>
        public Dictionary<string, List<string>> DcWorkTypeRelate
        {
            get { return dcWorkTypeRelate; }
        }
        public CaldebexDataContrast(SqliteDBService sqliteDBService)
        {

            // The collections start empty and are never cleared, so calling either loader again
            // appends duplicates, and LoadWorkType's Add throws on a GUID already present.
            LoadWorkType(sqliteDBService);
            LoadRelateNum(sqliteDBService);
        }


        public void LoadWorkType(SqliteDBService sqliteDBService)
        {
            // Each returned row must carry a GUID column, because the Add below reads it without a
            // check.
            List<Dictionary<string, string>> lstType = CaldebexWorkService.GetSortType(sqliteDBService, CaldebexWorkService.WorkTypeTable);


            foreach (Dictionary<string, string> dcType in lstType)
            {
                dcWorkType.Add(dcType["GUID"], dcType);
            }

            foreach (string guid in dcWorkType.Keys)
            {
                // This equals the key guid, because the rows were keyed by this same column.
                string workTypeGUID = dcWorkType[guid]["GUID"];

                string fatherID = dcWorkType[guid].ContainsKey("FatherID") ?
                    dcWorkType[guid]["FatherID"] : "";

                // A missing, empty, "0" or self-referencing FatherID marks a root, so a category
                // is never listed as its own child. Example: A with FatherID 0, B with FatherID A,
                // and C with FatherID X (where X was not loaded) give {"": [A, C], "A": [B]}.
                if (fatherID == "" || fatherID == "0" || fatherID == guid)
                {
                    AddRelateNum(dcWorkTypeFather, "", workTypeGUID);
                }
                else
                {
                    // A parent GUID that is not loaded also sends the category to the root key, so
                    // it still appears in the tree.
                    if (!dcWorkType.ContainsKey(fatherID))
                    {
                        //获取根节点工作类型
                        AddRelateNum(dcWorkTypeFather, "", workTypeGUID);
                    }
                    else
                    {
                        AddRelateNum(dcWorkTypeFather, fatherID, workTypeGUID);
                    }

                }
            }


        }


        /// <summary>
        /// Runs two passes. The first filters UserWorkList into DcWorkList and LstInTypeGUID. The
        /// second groups the link rows by category and uses LstInTypeGUID as its filter, so the
        /// first pass must finish before the second.
        /// </summary>
        public void LoadRelateNum(SqliteDBService sqliteDBService)
        {

            //以下的数据可以用来辅助搜索结果列表
            var lstWorkType = sqliteDBService.GetDataInfo(
                 "select * from UserWorkTypeContrast");
            // Every linked item ID, repeats included. It is used below only for membership tests.
            List<string> lstTypeWork = new List<string>();
            foreach (Dictionary<string, string> dcItem in lstWorkType)
            {
                Dictionary<string, string> dcContrast = dcItem as Dictionary<string, string>;
                lstTypeWork.Add(dcContrast["UserWorkListID"]);
            }

            var lstWorkList = sqliteDBService.GetDataInfo(
                 "select * from UserWorkList");

            DateTime todayDate = DateTime.Now;
            //当前零点时间
            todayDate = new DateTime(todayDate.Year, todayDate.Month, todayDate.Day, 0, 0, 0);

            List<string> lstWorkListGUID = new List<string>();
            foreach (Dictionary<string, string> dcProject in lstWorkList)
            {
                if (dcProject == null)
                {
                    continue;
                }
                // Rows with a FatherGUID are child items and are left out of every collection.
                if (dcProject.ContainsKey("FatherGUID") && !string.IsNullOrEmpty(
                    dcProject["FatherGUID"])
                    )
                {
                    continue;
                }

                if (lstWorkListGUID.Contains(dcProject["GUID"]))
                {
                    continue;
                }
                // The GUID is recorded before the delete check, so only the first row with a given
                // GUID decides. A later duplicate is skipped even when that first row was deleted.
                lstWorkListGUID.Add(dcProject["GUID"]);
                if (dcProject["IsDelete"] == "1")
                {
                    continue;
                }

                dcWorkList.Add(dcProject["GUID"], dcProject);



            
                if (lstTypeWork.Contains(dcProject["GUID"]))
                {
                    lstInTypeGUID.Add(dcProject["GUID"]);
                }

            }





            lstWorkListGUID.Clear();
            List<string> lstContrastGUID = new List<string>();
            foreach (Dictionary<string, string> dcContrast in lstWorkType)
            {
                // The type ID and item ID are joined into one string so repeated link rows are
                // counted once. Example: rows (T1,L1), (T1,L1), (T2,L1), with L1 kept, give {T1:
                // [L1], T2: [L1]}.
                string contrastGUID = dcContrast["UserWorkTypeID"] + dcContrast["UserWorkListID"];
                if (lstContrastGUID.Contains(contrastGUID))
                {
                    continue;
                }
                lstContrastGUID.Add(contrastGUID);
                //只统计符合条件的项目
                if (lstInTypeGUID.Contains(dcContrast["UserWorkListID"]))
                {
                    AddRelateNum(dcWorkTypeRelate, dcContrast["UserWorkTypeID"], dcContrast["UserWorkListID"]);
                }
            }


        }

        //添加关联的节点数量
        public void AddRelateNum(Dictionary<string, List<string>> dcNode, string key, string guid)
        {


            // Creates the list on the key's first use. The guid is appended without a duplicate
            // check, so the list length equals the number of calls for that key.
            if (!dcNode.ContainsKey(key))
            {
                dcNode.Add(key, new List<string>());
            }
            dcNode[key].Add(guid);
        }






    }
}
