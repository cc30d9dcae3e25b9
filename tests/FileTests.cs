// Files and images: SFB's filter string, picking an image through the real WinForms dialog (chosen or cancelled), the upload answer.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using Client.NativePlugin;
using LitJson;
using SFB;
using Xunit;

public class FileTests
{
    [Theory]
    [InlineData("Images|png,jpg", "Images(*.png,*.jpg) |*.png; *.jpg; ")]
    [InlineData("Images|png;Text|txt,md", "Images(*.png) |*.png; |Text(*.txt,*.md) |*.txt; *.md; ")]
    public void FilterStringJoinsEachFilterAndMonoDialogAcceptsIt(string spec, string expected)
    {
        // Each ';'-separated part becomes one ExtensionFilter: the name before '|' and the
        // comma-split extensions after it, e.g. "Text|txt,md" gives name "Text" with txt and md.
        ExtensionFilter[] filters = spec.Split(';').Select(f => new ExtensionFilter(f.Split('|')[0], f.Split('|')[1].Split(','))).ToArray();
        // The builder is private and static, so it is reached by reflection; if it is renamed,
        // GetMethod returns null and Invoke throws.
        MethodInfo build = typeof(StandaloneFileBrowserWindows).GetMethod("GetFilterFromFileExtensionList", BindingFlags.NonPublic | BindingFlags.Static);
        string filter = (string)build.Invoke(null, new object[] { filters });
        Assert.Equal(expected, filter);
        // Assigning Filter to a WinForms dialog throws on a malformed filter string, so this
        // assignment is itself the check that the built string is accepted.
        using (System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog())
            dialog.Filter = filter;
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void PickImageReportsTheChosenFileOrFailedWhenCancelled(bool choose)
    {
        // A unique name per run keeps repeated or parallel runs apart; the file only has to exist
        // so the dialog can accept it.
        string file = Path.Combine(Path.GetTempPath(), "files-pick-" + Guid.NewGuid().ToString("N") + ".png");
        File.WriteAllBytes(file, new byte[] { 137, 80, 78, 71 });
        string title = null;
        // A WinForms Timer ticks on the UI message loop, which the modal dialog pumps. The handler
        // can therefore drive the dialog while PickImage is showing it, and the assertions after
        // the call depend on PickImage having already called back.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 2000 };
        timer.Tick += (s, e) =>
        {
            // The last open form is taken as the dialog; if none is open yet, the tick returns and
            // the timer tries again 2 s later.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault();
            if (dialog == null)
                return;
            // Stopped before acting so a later tick cannot touch the dialog a second time.
            timer.Stop();
            title = dialog.Text;
            if (!choose)
            {
                dialog.Close();
                return;
            }
            // The file-name box is the first control whose exact type is ComboBox and whose text
            // is empty; the exact type check leaves out derived combo boxes.
            Control name = All(dialog).OfType<ComboBox>().First(c => c.Text == "" && c.GetType() == typeof(ComboBox));
            name.Text = file;
            All(dialog).OfType<Button>().First(b => b.Text == "Open").PerformClick();
        };
        ePickImageFinishReason? reason = null;
        string path = null;
        try
        {
            timer.Start();
            new MediaLibraryWindows().PickImage(eImageSource.ALBUM, 1f, (r, p) => { reason = r; path = p; });
        }
        finally
        {
            // Timer disposal and file deletion run even if PickImage throws.
            timer.Dispose();
            File.Delete(file);
        }
        Assert.Equal("Open Project", title);
        Assert.Equal(choose ? ePickImageFinishReason.SELECTED : ePickImageFinishReason.FAILED, reason);
        // A cancelled pick reports the empty string as its path, not null.
        Assert.Equal(choose ? file : "", path);
    }

    /// <summary>
    /// Depth-first walk over every descendant control, yielding each parent before its children.
    /// </summary>
    static System.Collections.Generic.IEnumerable<Control> All(Control c)
    {
        foreach (Control k in c.Controls)
        {
            yield return k;
            foreach (Control d in All(k))
                yield return d;
        }
    }

    // settings.json names http://127.0.0.1:9001/upload; the server is started there (tcp port 9301).
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void UploadImageAnswersWithTheServersReplyOrTheError(bool serverUp)
    {
        Process server = null;
        try
        {
            // When serverUp is false, port 9001 must be free; otherwise the error-path check could
            // reach a running server.
            if (serverUp)
            {
                server = TestHost.StartGameServer(9301, 9001);
            }
            else
                Assert.False(Listening(9001));
            byte[] data = new byte[3000];
            // Seeding Random with 7 gives the same 3000 bytes on every run.
            new Random(7).NextBytes(data);
            string key = "files-" + Guid.NewGuid().ToString("N") + ".png";
            string result = null, error = null;
            bool done = false;
            new MediaLibraryOSX().UploadImage(data, key, "token-1", (r, e) => { result = r; error = e; done = true; });
            // Frames are pumped for up to 15 s while waiting for the callback; false means it
            // never arrived.
            Assert.True(TestHost.Pump(() => done, 15));
            if (!serverUp)
            {
                Assert.Null(result);
                Assert.False(string.IsNullOrEmpty(error));
                return;
            }
            Assert.Null(error);
            // The reply is JSON echoing the key, the byte count and the lowercase hex MD5 of the
            // uploaded body, each compared with what was sent.
            JsonData answer = JsonMapper.ToObject(result);
            Assert.Equal(key, (string)answer["key"]);
            Assert.Equal(data.Length, (int)answer["size"]);
            using (MD5 md5 = MD5.Create())
                Assert.Equal(BitConverter.ToString(md5.ComputeHash(data)).Replace("-", "").ToLowerInvariant(), (string)answer["md5"]);
        }
        finally
        {
            // Stop does nothing for a null process, which covers the run without a server.
            TestHost.Stop(server);
        }
    }

    /// <summary>
    /// True only if a loopback TCP connect succeeds; a refused connect throws SocketException and
    /// counts as not listening.
    /// </summary>
    static bool Listening(int port)
    {
        try
        {
            using (TcpClient c = new TcpClient())
            {
                c.Connect("127.0.0.1", port);
                return true;
            }
        }
        catch (SocketException)
        {
            return false;
        }
    }
}
