/*
 * Static helpers reporting the OS version string, total physical memory, machine name and a MAC
 * address. Memory comes from the Windows GlobalMemoryStatusEx call on NT platforms and from
 * /proc/meminfo elsewhere; when neither yields a value the result is "0G". The MAC helper prefers
 * an adapter that is up, and returns an empty string when no adapter qualifies.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace SolraTro.Service
{
    /// <summary>
    /// 本机设备信息：系统、内存、机器名、MAC 地址
    /// </summary>
    public class DeviceInfoService
    {
        /// <summary>
        /// A class is passed by reference, and [In, Out] on the parameter lets the marshaller copy
        /// the filled fields back; sequential layout matches the native field order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        class MemoryStatusEx
        {
            /// <summary>
            /// GlobalMemoryStatusEx requires dwLength to hold the structure size before the call.
            /// </summary>
            public uint dwLength = (uint)Marshal.SizeOf(typeof(MemoryStatusEx));
            public uint dwMemoryLoad;
            public ulong ullTotalPhys;
            public ulong ullAvailPhys;
            public ulong ullTotalPageFile;
            public ulong ullAvailPageFile;
            public ulong ullTotalVirtual;
            public ulong ullAvailVirtual;
            public ulong ullAvailExtendedVirtual;
        }

        [DllImport("kernel32.dll")]
        static extern bool GlobalMemoryStatusEx([In, Out] MemoryStatusEx buffer);

        /// <summary>
        /// 操作系统
        /// </summary>
        public static string getPhoneSystem()
        {
            return Environment.OSVersion.VersionString;
        }

        /// <summary>
        /// 物理内存大小，如 "8G"
        /// </summary>
        public static string getMemory()
        {
            double totalBytes = 0;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                MemoryStatusEx status = new MemoryStatusEx();
                if (GlobalMemoryStatusEx(status)) totalBytes = status.ullTotalPhys;
            }
            else if (File.Exists("/proc/meminfo"))
            {
                string line = File.ReadAllLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemTotal:"));
                // A line such as "MemTotal:  16314584 kB" splits to take "16314584", which is in
                // kB and is multiplied by 1024 to get bytes.
                if (line != null) totalBytes = double.Parse(line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) * 1024;
            }
            // Bytes over 2^30 rounded to one decimal: 8589934592 gives "8G", 16314584 kB gives
            // about 15.56 and so "15.6G".
            return Math.Round(totalBytes / (1024 * 1024 * 1024), 1) + "G";
        }

        /// <summary>
        /// 机器名
        /// </summary>
        public static string getMachineName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// 网卡 MAC 地址（已连接的网卡优先），如 "00-1A-2B-3C-4D-5E"
        /// </summary>
        public static string getMachineMac()
        {
            // Loopback and adapters without a 6-byte address are dropped; OrderBy is stable, so up
            // adapters come first in their enumeration order.
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.GetPhysicalAddress().GetAddressBytes().Length == 6)
                .OrderBy(n => n.OperationalStatus == OperationalStatus.Up ? 0 : 1)
                .FirstOrDefault();
            if (nic == null) return "";
            // Each byte becomes two uppercase hex digits, joined by dashes.
            return String.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
        }
    }
}
