/*
 * Posts the parameter text as a UTF-8 form body to the mapped server URL and returns the reply;
 * param is sent as given, so it must already be URL-encoded, and errors propagate.
 */
using System.Net;
using System.Text;

namespace SolraTro.Service
{
    /// <summary>
    /// 向同步服务器提交数据（POST）
    /// </summary>
    public class HttpsPost
    {
        /// <summary>
        /// POST 参数文本，返回应答文本
        /// </summary>
        public static string PostUrl(string url, string param)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(AjaxServer.ServerUrl(url), "POST", param);
            }
        }
    }
}
