/*
 * Opens the project-work sending form on the current user's own database, with a different window
 * title.
 */
using System;

using SolraTro.Service;

namespace SolraTro
{
    /// <summary>
    /// 发送事务：与发送项目任务相同的窗体，作用于当前用户自己的事务库
    /// </summary>
    public class FrmRelase : FrmRelaseProjectWork
    {
        public FrmRelase(string workGUID)
            : base(SyncManage.sqliteDBService, workGUID)
        {
            this.Text = "发送事务";
        }
    }
}
