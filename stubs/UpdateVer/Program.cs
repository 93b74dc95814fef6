// Replacement of the updater of 002_SolraTro (UpdateTool\UpdateVer.exe, not in the repository).
// Usage: UpdateVer.exe LIST: reads UpdateTool\LIST.txt, which FrmMain writes with one "FileName||Url" line per file of the
// new version, downloads each Url into the program's folder (the one above UpdateTool) under FileName, then starts
// SolraTro.exe again.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;

namespace UpdateVer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string toolDir = AppDomain.CurrentDomain.BaseDirectory;
            string appDir = Path.GetFullPath(Path.Combine(toolDir, ".."));
            foreach (string line in File.ReadAllLines(Path.Combine(toolDir, args[0] + ".txt")))
            {
                string[] file = line.Split(new[] { "||" }, StringSplitOptions.None);
                string target = Path.Combine(appDir, file[0]);
                // Downloaded beside and moved in: a program still ending keeps the file it has open.
                using (WebClient client = new WebClient()) client.DownloadFile(file[1], target + ".new");
                File.Delete(target);
                File.Move(target + ".new", target);
            }
            Process.Start(Path.Combine(appDir, "SolraTro.exe"));
        }
    }
}
