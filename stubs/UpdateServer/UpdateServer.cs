// Stand-in for the update server of UpdateClient (not in the tree): serves one folder over HTTP on 127.0.0.1,
// together with that folder's UpdateManifest.xml, built with the updater's own CommDefine code.
// Usage: UpdateServer.exe <port> <folder>
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace Evrinia.Update.Stub {
    public class UpdateServer {
        private readonly HttpListener listener = new HttpListener();
        private readonly DirectoryInfo folder;

        public UpdateServer(int port, string folder) {
            this.folder = new DirectoryInfo(folder);
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }
        public void Start() {
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }
        public void Stop() {
            listener.Close();
        }
        /// <summary>
        /// 清单由目录内容即时生成
        /// </summary>
        public string BuildManifest() {
            List<EnFileDepict> items = new List<EnFileDepict>();
            CommDefine.LoopFolder_BuildFileDepict(folder, folder.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1, items);
            return CommDefine.XmlSerializer(new EnManifestFile() { Items = items.ToArray() });
        }
        private void Loop() {
            while (listener.IsListening) {
                HttpListenerContext context;
                try {
                    context = listener.GetContext();
                } catch (HttpListenerException) {
                    return;
                } catch (ObjectDisposedException) {
                    return;
                }
                string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath.TrimStart('/'));
                byte[] data = null;
                if (name == CommDefine.ManifestFileName) data = Encoding.UTF8.GetBytes(BuildManifest());
                else {
                    string path = Path.GetFullPath(Path.Combine(folder.FullName, name));
                    if (path.StartsWith(folder.FullName) && File.Exists(path)) data = File.ReadAllBytes(path);
                }
                try {
                    if (data == null) context.Response.StatusCode = 404;
                    else context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                } catch (IOException) {
                    // the client went away during the download
                }
            }
        }
        static void Main(string[] args) {
            if (args.Length != 2) {
                Console.WriteLine("usage: UpdateServer.exe <port> <folder>");
                return;
            }
            new UpdateServer(int.Parse(args[0]), args[1]).Start();
            Console.WriteLine("serving " + args[1] + " on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
