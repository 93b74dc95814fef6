// Replacement of the sync server of 002_SolraTro (the real one cannot be had). It serves, on loopback, the pages the
// program calls (ClientToServer_Sync, ServerToClient_Sync, ProjectSyncClient, ProjectSyncServer, ProjectWebService,
// DownloadProjectDB, DownloadServerDB, UpdateServerDBVer; the folder part of the address is not looked at),
// keeping everything in a data folder:
//   UserLog\<userID>.log, ProjectLog\<projectID>.log  change logs posted by devices, one JSON line {Seq, DeviceID, Log} each;
//   <log>.cursor  for each device the last line handed to it (a device gets the lines of the other devices);
//   UserDB\<userID>.db  the user's database (made from SolraTro's schema when the user has none yet; posted changes
//                       are applied to it), and its .ver (the version a device reported);
//   ProjectDB\<projectID>.db  project databases (made from the schema at a project's first posted change, then kept up to date);
//   UserProject\<userID>.txt  the projects a user has posted changes to.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json.Linq;

namespace SyncServer
{
    public class SyncServer
    {
        const int BatchSize = 500;
        readonly HttpListener listener = new HttpListener();
        readonly string dataPath;
        readonly object dataLock = new object();

        /// <summary>
        /// prefix: e.g. "http://127.0.0.1:8086/"; dataPath: the data folder
        /// </summary>
        public SyncServer(string prefix, string dataPath)
        {
            listener.Prefixes.Add(prefix);
            this.dataPath = dataPath;
            Directory.CreateDirectory(Path.Combine(dataPath, "ProjectDB"));
        }

        public void Start()
        {
            listener.Start();
            Thread thread = new Thread(Listen);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(Serve, context);
            }
        }

        void Serve(object state)
        {
            HttpListenerContext context = (HttpListenerContext)state;
            try
            {
                Handle(context);
            }
            catch (Exception err)
            {
                Reply(context, 500, "Error: " + err.Message);
            }
        }

        void Handle(HttpListenerContext context)
        {
            NameValueCollection query = context.Request.QueryString;
            string page = Path.GetFileName(context.Request.Url.AbsolutePath).ToLowerInvariant();
            // Taken without the data lock: making a database from the schema reports its version here.
            if (page == "updateserverdbver.aspx")
            {
                File.WriteAllText(DataFile("UserDB", query["UserID"], ".ver"), query["CurrentDBVersin"] ?? "");
                Reply(context, 200, "success");
                return;
            }
            Dictionary<string, string> post;
            lock (dataLock)
            {
                switch (page)
                {
                    case "clienttoserver_sync.aspx":
                        post = ReadPost(context.Request);
                        AppendLog(DataFile("UserLog", post["UserID"], ".log"), post["deviceID"], post["value"]);
                        ServerDatabase.Apply(DataFile("UserDB", post["UserID"], ".db"), JArray.Parse(post["value"]));
                        Reply(context, 200, "success");
                        break;
                    case "servertoclient_sync.aspx":
                        Reply(context, 200, TakeLog(DataFile("UserLog", query["UserID"], ".log"), query["deviceId"]));
                        break;
                    case "projectsyncclient.aspx":
                        post = ReadPost(context.Request);
                        AppendLog(DataFile("ProjectLog", post["projectID"], ".log"), post["deviceID"], post["value"]);
                        ServerDatabase.Apply(DataFile("ProjectDB", post["projectID"], ".db"), JArray.Parse(post["value"]));
                        AddUserProject(post["UserID"], post["projectID"]);
                        Reply(context, 200, "success");
                        break;
                    case "projectsyncserver.aspx":
                        Reply(context, 200, TakeLog(DataFile("ProjectLog", query["projectId"], ".log"), query["deviceId"]));
                        break;
                    case "projectwebservice.aspx":
                        Reply(context, 200, String.Join(",", UserProjects(query["UserID"])));
                        break;
                    case "downloadprojectdb.aspx":
                        SendFile(context, DataFile("ProjectDB", query["projectId"], ".db"));
                        break;
                    case "downloadserverdb.aspx":
                        SendFile(context, UserDB(query["UserID"]));
                        break;
                    default:
                        Reply(context, 404, "Error: no such page");
                        break;
                }
            }
        }

        /// <summary>
        /// The body the program posts: "UserID:..,deviceID:..[,projectID:..],value:" + url-encoded JSON array
        /// </summary>
        static Dictionary<string, string> ReadPost(HttpListenerRequest request)
        {
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            int valueAt = body.IndexOf(",value:");
            if (valueAt < 0) throw new ArgumentException("no value");
            Dictionary<string, string> post = new Dictionary<string, string>();
            foreach (string pair in body.Substring(0, valueAt).Split(','))
            {
                int colon = pair.IndexOf(':');
                if (colon > 0) post[pair.Substring(0, colon)] = pair.Substring(colon + 1);
            }
            post["value"] = HttpUtility.UrlDecode(body.Substring(valueAt + ",value:".Length));
            return post;
        }

        void AppendLog(string logPath, string deviceID, string value)
        {
            int seq = File.Exists(logPath) ? File.ReadAllLines(logPath).Length : 0;
            List<string> lines = new List<string>();
            foreach (JToken row in JArray.Parse(value))
            {
                JObject line = new JObject();
                line["Seq"] = ++seq;
                line["DeviceID"] = deviceID;
                line["Log"] = row;
                lines.Add(line.ToString(Newtonsoft.Json.Formatting.None));
            }
            File.AppendAllLines(logPath, lines);
        }

        /// <summary>
        /// The next lines of the log (at most one batch) that the device has not been handed; its own lines are skipped.
        /// </summary>
        string TakeLog(string logPath, string deviceID)
        {
            JArray result = new JArray();
            if (!File.Exists(logPath)) return result.ToString();
            string cursorPath = logPath + ".cursor";
            JObject cursors = File.Exists(cursorPath) ? JObject.Parse(File.ReadAllText(cursorPath)) : new JObject();
            int handed = cursors[deviceID] != null ? (int)cursors[deviceID] : 0;
            foreach (string text in File.ReadAllLines(logPath))
            {
                JObject line = JObject.Parse(text);
                if ((int)line["Seq"] <= handed) continue;
                if (result.Count >= BatchSize) break;
                handed = (int)line["Seq"];
                if ((string)line["DeviceID"] != deviceID) result.Add(line["Log"]);
            }
            cursors[deviceID] = handed;
            File.WriteAllText(cursorPath, cursors.ToString());
            return result.ToString(Newtonsoft.Json.Formatting.None);
        }

        void AddUserProject(string userID, string projectID)
        {
            string path = DataFile("UserProject", userID, ".txt");
            if (!UserProjects(userID).Contains(projectID)) File.AppendAllLines(path, new string[] { projectID });
        }

        /// <summary>
        /// A user's projects: those the user posted changes to and those whose database names the user
        /// as creator, manager or member.
        /// </summary>
        List<string> UserProjects(string userID)
        {
            List<string> projects = new List<string>();
            string path = DataFile("UserProject", userID, ".txt");
            if (File.Exists(path)) projects.AddRange(File.ReadAllLines(path).Where(l => l != ""));
            foreach (string dbPath in Directory.GetFiles(Path.Combine(dataPath, "ProjectDB"), "*.db"))
            {
                if (ServerDatabase.HasMember(dbPath, userID))
                    projects.Add(Path.GetFileNameWithoutExtension(dbPath));
            }
            return projects.Distinct().ToList();
        }

        string UserDB(string userID)
        {
            string path = DataFile("UserDB", userID, ".db");
            if (!File.Exists(path))
            {
                ServerDatabase.Create(path);
            }
            return path;
        }

        /// <summary>
        /// dataPath\folder\id+extension
        /// </summary>
        string DataFile(string folder, string id, string extension)
        {
            string dir = Path.Combine(dataPath, folder);
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, id + extension);
        }

        static void SendFile(HttpListenerContext context, string path)
        {
            if (!File.Exists(path))
            {
                Reply(context, 404, "Error: not found");
                return;
            }
            byte[] data = File.ReadAllBytes(path);
            context.Response.ContentType = "application/octet-stream";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }

        static void Reply(HttpListenerContext context, int status, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
            context.Response.Close();
        }
    }
}
