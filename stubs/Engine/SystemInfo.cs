// Stand-in for UnityEngine.SystemInfo and UnityEngine.DeviceType: values read from this machine.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public enum DeviceType { Unknown, Handheld, Console, Desktop }

    public sealed class SystemInfo
    {
        public static string deviceName { get { return Environment.MachineName; } }

        // SHA1 (lower-case hex) of the machine id, as Unity hashes hardware ids on desktop.
        public static string deviceUniqueIdentifier
        {
            get
            {
                // On a machine without this file the getter throws, where Unity's property gives a
                // string.
                string id = File.ReadAllText("/etc/machine-id").Trim();
                using (SHA1 sha = SHA1.Create())
                {
                    return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(id)).Select(b => b.ToString("x2")));
                }
            }
        }

        // Physical memory in MB, from /proc/meminfo's MemTotal (kB).
        public static int systemMemorySize
        {
            get
            {
                string line = File.ReadLines("/proc/meminfo").FirstOrDefault(l => l.StartsWith("MemTotal:"));
                return line == null ? 0 : (int)(long.Parse(line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1]) / 1024);
            }
        }

        public static string operatingSystem
        {
            get
            {
                string pretty = File.ReadLines("/etc/os-release").FirstOrDefault(l => l.StartsWith("PRETTY_NAME="));
                string name = pretty != null ? pretty.Substring(12).Trim('"') : Environment.OSVersion.VersionString;
                return name + (Environment.Is64BitOperatingSystem ? " 64bit" : " 32bit");
            }
        }

        public static string deviceModel { get { return ReadLine("/sys/class/dmi/id/product_name") ?? "n/a"; } }

        /// <summary>
        /// Fixed at Desktop in this stub; Unity reports the kind of device the player runs on.
        /// </summary>
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }

        static string ReadLine(string path)
        {
            try
            {
                string s = File.ReadAllText(path).Trim();
                return s.Length == 0 ? null : s;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
