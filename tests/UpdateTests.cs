/*
 * Drives the update client against a local UpdateServer that serves a temp directory, then checks
 * argument parsing, manifest loading and MD5 hashing. Each test makes its own fresh directories
 * with NewDir. FreePort picks a loopback port for the server to bind. The update test checks the
 * returned list and also the files left on disk after the server has stopped.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Linq;
using Evrinia.Update;
using Evrinia.Update.Stub;
using Xunit;

namespace SimpleVC.Tests {
    public class UpdateTests {
        /// <summary>
        /// A random name under the temp path keeps tests from sharing files.
        /// </summary>
        static string NewDir() {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }
        /// <summary>
        /// Binding port 0 makes the OS pick a free port; the listener is stopped again so the
        /// server can take that port.
        /// </summary>
        internal static int FreePort() {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void UpdateReplacesChangedCreatesNewAndLeavesUnchanged() {
            // The server and app folders differ on purpose: a.txt changed, b.txt identical, c.txt
            // only on the server, so only a.txt and c.txt should be downloaded.
            string srv = NewDir(), app = NewDir();
            File.WriteAllText(Path.Combine(srv, "a.txt"), "v2");
            File.WriteAllText(Path.Combine(srv, "b.txt"), "same");
            File.WriteAllText(Path.Combine(srv, "c.txt"), "new");
            File.WriteAllText(Path.Combine(app, "a.txt"), "v1");
            File.WriteAllText(Path.Combine(app, "b.txt"), "same");
            int port = FreePort();
            UpdateServer server = new UpdateServer(port, srv);
            server.Start();
            try {
                var values = Program.UpdateFiles(new EnClientCfg() { Url = "http://127.0.0.1:" + port }, app);
                Assert.Equal(new[] { "a.txt", "c.txt" }, values.Select(v => v.FullName).OrderBy(n => n).ToArray());
                Assert.All(values, v => Assert.Equal("已下载", v.StateStr));
            } finally {
                // Stopping in finally frees the port even when an assertion fails.
                server.Stop();
            }
            Assert.Equal("v2", File.ReadAllText(Path.Combine(app, "a.txt")));
            Assert.Equal("new", File.ReadAllText(Path.Combine(app, "c.txt")));
            // The old a.txt must be kept in the backup folder, the unchanged b.txt is not backed
            // up, and the temp folder is gone once the update ends.
            Assert.Equal("v1", File.ReadAllText(Path.Combine(app, CommDefine.ClientBakFolder, "a.txt")));
            Assert.False(File.Exists(Path.Combine(app, CommDefine.ClientBakFolder, "b.txt")));
            Assert.False(Directory.Exists(Path.Combine(app, CommDefine.ClientTempFolder)));
        }

        [Fact]
        public void ArgumentsGiveConfigOnlyWithUrl() {
            // The first argument is the main program and the second is the URL; the trailing slash
            // is trimmed for both http and https.
            Program.Args = new[] { "Main.exe", "http://host/upd/" };
            EnClientCfg cfg = ClientCommon.GetClientCfgFromArgs();
            Assert.Equal("Main.exe", cfg.MainProgramName);
            Assert.Equal("http://host/upd", cfg.Url);
            Program.Args = new[] { "Main.exe", "https://host/upd/" };
            Assert.Equal("https://host/upd", ClientCommon.GetClientCfgFromArgs().Url);
            // A name that is not .exe gives a null MainProgramName but still a config; fewer than
            // two arguments give no config at all.
            Program.Args = new[] { "Main.txt", "http://host/upd" };
            Assert.Null(ClientCommon.GetClientCfgFromArgs().MainProgramName);
            Program.Args = new[] { "Main.exe" };
            Assert.Null(ClientCommon.GetClientCfgFromArgs());
            Program.Args = new string[0];
            Assert.Null(ClientCommon.GetClientCfgFromArgs());
        }

        [Fact]
        public void ManifestLoadsAndRecomputesExtension() {
            string dir = NewDir();
            // A missing manifest yields null rather than an exception.
            Assert.Null(CommDefine.LoadManifestFile(Path.Combine(dir, "none.xml")));
            File.WriteAllText(Path.Combine(dir, "x.dat"), "abc");
            var manifest = new EnManifestFile() { Items = new[] { CommDefine.BuileFileDepict(new FileInfo(Path.Combine(dir, "x.dat"))) } };
            // The extension is corrupted before saving, and loading must recompute ".dat" from the
            // file name; Length 3 is the byte count of "abc".
            manifest.Items[0].Extension = ".wrong";
            string file = Path.Combine(dir, CommDefine.ManifestFileName);
            File.WriteAllText(file, CommDefine.XmlSerializer(manifest));
            EnManifestFile loaded = CommDefine.LoadManifestFile(file);
            Assert.Equal(".dat", loaded.Items[0].Extension);
            Assert.Equal(3, loaded.Items[0].Length);
        }

        [Fact]
        public void Md5IsLowercaseHex() {
            string file = Path.Combine(NewDir(), "m.txt");
            File.WriteAllText(file, "abc");
            // Expects the MD5 of the three bytes "abc" as 32 lowercase hex digits.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", CommDefine.GetFileMD5String(file));
        }
    }
}
