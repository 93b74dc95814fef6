/*
 * Downloads a file to a local path through the server URL mapping; every error is swallowed and
 * any partial file deleted, so callers learn the outcome only by checking the file.
 */
using System;
using System.IO;
using System.Net;

namespace SolraTro.Service
{
    /// <summary>
    /// 文件下载（头像、附件）
    /// </summary>
    public class HttpFileManage
    {
        /// <summary>
        /// 下载文件到本地路径；下载失败时不留下文件
        /// </summary>
        public static void DeownloadFile(string localPath, string url)
        {
            try
            {
                localPath = AjaxServer.LocalPath(localPath);
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(AjaxServer.ServerUrl(url), localPath);
                }
            }
            catch (Exception)
            {
                // If LocalPath itself threw, localPath still holds the caller's original string
                // here.
                if (File.Exists(localPath)) File.Delete(localPath);
            }
        }
    }
}
