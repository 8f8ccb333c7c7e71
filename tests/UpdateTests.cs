/*
 * Tests for the update check and the help item on a logged-in MainForm, all driven through Driver.
 * UpdateCheckComparesVersionList writes a version-list XML into a fresh folder, or uses ServerDir
 * when the version is null. It serves that folder with a python3 HTTP server on a loopback port
 * chosen by FreePort and checks which message CheckUpdates reports. The server process is killed
 * in finally. CheckUpdates waits for the check to finish and then asserts that the form's
 * information label and busy picture are back as before.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ProgramatorII;
using Xunit;

namespace ProgramatorII.Tests
{
    /// <summary>
    /// The update check against the version-list stand-in served on this machine, and the help file.
    /// </summary>
    public class UpdateTests
    {
        /// <summary>
        /// Resolved from Driver.ProgramDir by climbing four folders. It is served as-is when a case
        /// gives no version, so that case reads whatever this folder holds at ListPath.
        /// </summary>
        private static readonly string ServerDir = Path.GetFullPath(Path.Combine(Driver.ProgramDir, "../../../../stubs/update-server"));
        private const string ListPath = "admin/upload/files/version-list-VZ.xml";

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port. The listener is stopped straight
        /// away so the port can be handed to the server or, in the no-server test, left with
        /// nothing listening.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Serves folder as the stand-in does: python3 -m http.server on 127.0.0.1.</summary>
        private static Process Serve(string folder, int port)
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", "-m http.server --bind 127.0.0.1 " + port);
            info.WorkingDirectory = folder;
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            Process server = Process.Start(info);
            // The HTTP server starts asynchronously, so the check would fail with a connection
            // error unless this loop waits until a TCP connect to the port succeeds.
            Assert.True(Driver.PumpUntil(() =>
            {
                try
                {
                    // The connection is only a probe and is closed at once.
                    using (new TcpClient("127.0.0.1", port)) { }
                    return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }), "the update server did not start");
            return server;
        }

        /// <summary>Checks for updates from the menu against the list at url; returns the message shown.</summary>
        private static string CheckUpdates(string url)
        {
            MainForm mf = Driver.StartLoggedIn();
            Settings.updateVersionListUrl = url;
            // Recorded before the check so the test can assert that the check leaves this label's
            // text as it found it.
            string information = Driver.Text(mf, "lbInformation");

            Driver.Call(mf, "CheckUpdatesMenu", mf, EventArgs.Empty);

            // Waiting for a message alone is not enough: the updates timer must also be disabled,
            // so the check has finished. The 30000 is passed as PumpUntil's limit.
            Assert.True(Driver.PumpUntil(() => Driver.Messages.Count > 0 && !Driver.Get<System.Windows.Forms.Timer>(mf, "timerUpdates").Enabled, 30000));
            Assert.Equal(information, Driver.Text(mf, "lbInformation"));
            Assert.False(Driver.Get<PictureBox>(mf, "pBWorkingCursor").Visible);
            Assert.Single(Driver.Messages);
            Driver.Stop(mf);
            return Driver.Messages[0];
        }

        /// <summary>
        /// Both v_1.2 and v_2.0 give message58, and v_1.0 gives message59. The malformed 1.2, v_1
        /// and an empty file give message60, the same message as having no server at all.
        /// </summary>
        [Theory]
        [InlineData(null, "message61")]
        [InlineData("v_1.2", "message58")]
        [InlineData("v_2.0", "message58")]
        [InlineData("v_1.0", "message59")]
        [InlineData("1.2", "message60")]
        [InlineData("v_1", "message60")]
        [InlineData("", "message60")]
        public void UpdateCheckComparesVersionList(string version, string message)
        {
            string folder = ServerDir;
            if (version != null)
            {
                folder = Driver.NewDataDir();
                Directory.CreateDirectory(Path.Combine(folder, Path.GetDirectoryName(ListPath)));
                // An empty version writes an empty file rather than an XML wrapper around an empty
                // element.
                File.WriteAllText(Path.Combine(folder, ListPath), version == "" ? "" : "<SW_version><Programator_VZ_II>" + version + "</Programator_VZ_II></SW_version>");
            }
            int port = FreePort();
            Process server = Serve(folder, port);
            try
            {
                string shown = CheckUpdates("http://127.0.0.1:" + port + "/" + ListPath);
                Assert.Equal(Driver.Message(message), shown);
            }
            finally
            {
                // In finally so the python3 process is ended even when an assertion fails.
                server.Kill();
            }
        }

        [Fact]
        public void UpdateCheckWithoutServerShowsError()
        {
            // Nothing listens on the fresh port, so the request fails and the check reports
            // tMessage60.
            Assert.Equal(Language.tMessage60, CheckUpdates("http://127.0.0.1:" + FreePort() + "/" + ListPath));
        }

        [Fact]
        public void HelpOpensFileOrShowsMessage()
        {
            MainForm mf = Driver.StartLoggedIn();
            try
            {
                // the file is there: the program hands it to the system to open; Mono here has no
                // document opener and answers with a Win32Exception
                TargetInvocationException opening = Assert.Throws<TargetInvocationException>(() => Driver.Call(mf, "mMain4_3_Click", mf, EventArgs.Empty));
                // The exception comes wrapped in TargetInvocationException because Driver.Call
                // invokes the handler by reflection.
                Assert.IsType<Win32Exception>(opening.InnerException);
                Assert.Empty(Driver.Messages);

                // An empty new folder as application path leaves no help file to open, so the
                // handler shows tMessage66 instead of throwing.
                Settings.applicationPath = Driver.NewDataDir();
                Driver.Call(mf, "mMain4_3_Click", mf, EventArgs.Empty);
                Assert.Equal(new[] { Language.tMessage66 }, Driver.Messages);
            }
            finally
            {
                Driver.Stop(mf);
            }
        }
    }
}
