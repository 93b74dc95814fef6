namespace SolraTro.Phone
{
    /// <summary>
    /// 人员甘特图样式，以 JSON 存于 UserSysSet(Name='PersonGanttStyle')。
    /// BackColor 为 Color.ToArgb() 的十进制字符串，HatchStyle 为 HatchStyle 枚举名，均为空时为缺省样式。
    /// </summary>
    public class PersonGanttStyle
    {
        private string backColor = "";
        public string BackColor
        {
            get { return backColor; }
            set { backColor = value ?? ""; }
        }

        private string hatchStyle = "";
        public string HatchStyle
        {
            get { return hatchStyle; }
            set { hatchStyle = value ?? ""; }
        }
    }
}
