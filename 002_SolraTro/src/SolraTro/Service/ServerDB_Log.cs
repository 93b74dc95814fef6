namespace SolraTro.Service
{
    /// <summary>
    /// 服务器下发的数据修改日志(与本地 LocalDB_Log 的字段相同)
    /// </summary>
    public class ServerDB_Log
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string ClassName { get; set; }
        /// <summary>
        /// insert / update / delete
        /// </summary>
        public string Operation { get; set; }
        public string GUID { get; set; }
        public string Field { get; set; }
        public string Value { get; set; }
    }
}
