/*
 * Reuses the category-name dialog for tags, changing only its label, name and caption.
 */
namespace SolraTro
{
    /// <summary>
    /// 新建标签：输入标签名称，确定后由调用方保存。
    /// </summary>
    public class FrmAddTag : FrmAddType
    {
        public FrmAddTag()
        {
            // The base constructor has already run InitializeComponent, so label1 exists here.
            label1.Text = "标签名称：";
            Name = "FrmAddTag";
            Text = "新建标签";
        }
    }
}
