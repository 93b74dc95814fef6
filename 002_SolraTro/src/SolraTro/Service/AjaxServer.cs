/*
 * Wraps WebClient for GET requests and file downloads. Every URL first passes through ServerUrl,
 * which reads the assembly's .config file on each call and, when appSettings has a key equal to
 * the URL's host, swaps scheme, host and port for that value while keeping path and query.
 * LocalPath converts backslashes and creates the target directory. Ajax lets exceptions propagate,
 * while DownFile turns them into a returned message.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace SolraTro.Service
{
    /// <summary>
    /// 同步服务器的 HTTP 访问（GET 和下载文件）
    /// </summary>
    public class AjaxServer
    {
        /// <summary>
        /// GET 请求，返回应答文本
        /// </summary>
        public string Ajax(string url)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                return client.DownloadString(ServerUrl(url));
            }
        }

        /// <summary>
        /// 下载文件到本地，成功返回 "success"，否则返回错误信息
        /// </summary>
        public string DownFile(string url, string localPath)
        {
            localPath = LocalPath(localPath);
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadFile(ServerUrl(url), localPath);
                }
                return "success";
            }
            catch (Exception err)
            {
                // A failed download may leave a partial file; removing it means a present file
                // always marks success.
                if (File.Exists(localPath)) File.Delete(localPath);
                return err.Message;
            }
        }

        /// <summary>
        /// 服务器地址：程序配置 appSettings 中以主机名为键的基地址替换地址中的主机部分
        /// </summary>
        public static string ServerUrl(string url)
        {
            // A relative URL throws UriFormatException here, before any config lookup.
            Uri uri = new Uri(url);
            string baseUrl = null;
            string configPath = typeof(AjaxServer).Assembly.Location + ".config";
            if (uri.Host != "" && File.Exists(configPath))
            {
                XmlDocument config = new XmlDocument();
                config.Load(configPath);
                XmlElement setting = config.SelectSingleNode("/configuration/appSettings/add[@key='" + uri.Host + "']") as XmlElement;
                if (setting != null) baseUrl = setting.GetAttribute("value");
            }
            // With base "B/" and path-and-query "/p?q=1" the result is "B/p?q=1"; without a
            // matching key or value the URL is returned unchanged.
            return String.IsNullOrEmpty(baseUrl) ? url : baseUrl.TrimEnd('/') + uri.PathAndQuery;
        }

        /// <summary>
        /// 本地文件路径，并建好所在的目录
        /// </summary>
        public static string LocalPath(string localPath)
        {
            // On Unix "a\b\c.txt" becomes "a/b/c.txt", so the directory part below is found
            // correctly.
            localPath = localPath.Replace('\\', Path.DirectorySeparatorChar);
            string dir = Path.GetDirectoryName(localPath);
            // A bare file name has an empty directory part, so nothing is created.
            if (!String.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
            return localPath;
        }
    }
}
