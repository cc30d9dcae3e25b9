/*
 * Checks that DeviceWindows reports values taken from the Linux host: the machine name, a SHA-1
 * hex of /etc/machine-id, and MemTotal in megabytes. It also checks that its mobile-only calls
 * return neutral defaults while writing notes to the console. The console is redirected to a
 * StringWriter only around those calls and restored in a finally block, so later tests keep their
 * output.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Client.NativePlugin;
using UnityEngine;
using Xunit;

public class DeviceTests
{
    [Fact]
    public void DeviceWindowsAnswersWithThisMachinesValues()
    {
        GameObject go = new GameObject("x");
        try
        {
            DeviceWindows device = go.AddComponent<DeviceWindows>();
            // Splitting on spaces with empty entries removed leaves the kB figure at index 1, e.g.
            // "MemTotal:   16303932 kB" gives "16303932".
            string memKb = File.ReadLines("/proc/meminfo").First(l => l.StartsWith("MemTotal:")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)[1];
            string id;
            // The expected identifier is lowercase hex of SHA-1 over the trimmed machine id, two
            // characters per byte, 40 characters in all.
            using (SHA1 sha = SHA1.Create())
                id = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(File.ReadAllText("/etc/machine-id").Trim())).Select(b => b.ToString("x2")));

            Assert.Equal("PC", device.GetChannel());
            Assert.Equal(Environment.MachineName, device.GetDeviceName());
            Assert.Equal(id, device.GetIdentifier());
            // Integer division drops the remainder: 16303932 / 1024 = 15921, so the expected text
            // is "15921MB".
            Assert.Equal(long.Parse(memKb) / 1024 + "MB", device.GetTotalMemory());

            TextWriter old = Console.Out;
            StringWriter log = new StringWriter();
            Console.SetOut(log);
            try
            {
                Assert.Equal("", device.GetURLConnection());
                Assert.False(device.HasInstallWechat());
                Assert.Equal(0, device.GetCamAuth());
                Assert.Equal(0, device.GetMicAuth());
                device.OpenAppStore("u");
                device.GetMute(s => { });
                device.TelPhone("13800138000");
                device.SystemMute("1");
                device.OpenSystemSetting();
            }
            finally
            {
                Console.SetOut(old);
            }
            string text = log.ToString();
            // Each note only has to appear somewhere in the captured text; order and repeats are
            // not checked, and the spellings must match as written.
            foreach (string note in new[] { "mobile only", "ios only!", "Mobile Only", "mobole onley", "iOS Only" })
                Assert.Contains(note, text);
        }
        finally
        {
            // Runs in finally so the GameObject is destroyed even when an assertion fails.
            UnityEngine.Object.Destroy(go);
        }
    }
}
