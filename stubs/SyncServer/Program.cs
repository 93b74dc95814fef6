// Replacement of the sync server of 002_SolraTro (the real one cannot be had): the program that starts it.
// Usage: mono SyncServer.exe [port] [dataFolder]   (defaults: 8086, SyncData beside the program)
using System;
using System.IO;
using System.Threading;

namespace SyncServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8086;
            string dataPath = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyncData");
            SyncServer server = new SyncServer("http://127.0.0.1:" + port + "/", dataPath);
            server.Start();
            Console.WriteLine("SyncServer listening on http://127.0.0.1:" + port + "/, data in " + Path.GetFullPath(dataPath));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
