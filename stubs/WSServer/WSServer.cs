// Stand-in for the SimpleVC web-service server (not in the tree): hosts the *.asmx services of this folder with
// ASP.NET in-process (xsp4 does not start under Debian's Mono); an HttpListener on 127.0.0.1 hands each request
// to HttpRuntime.ProcessRequest. The application directory is the folder of WSServer.exe (the build copies the
// .asmx files there); the published-timetable page (SimpleVC4SlnPublishSvc.ViewPath) is written by the host itself.
// Usage: WSServer.exe <port> [admin login id]; the client's service URL is then
// http://127.0.0.1:<port>/, and the account registered with the admin login id is the administrator (TSAdmin).
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Evrinia.SimpleVC.Stub {
    /// <summary>
    /// 运行在ASP.NET应用程序域内的宿主: 监听端口并把请求交给HttpRuntime
    /// </summary>
    public class WSServer : MarshalByRefObject, IDisposable {
        private readonly HttpListener listener = new HttpListener();

        /// <summary>
        /// 在exe所在目录上建立ASP.NET宿主并开始监听; Dispose停止. adminLoginId: 注册为管理员的帐号
        /// </summary>
        public static WSServer Start(int port, string adminLoginId = null) {
            string dir = Path.GetDirectoryName(new Uri(typeof(WSServer).Assembly.CodeBase).LocalPath);
            // ASP.NET loads the application's assemblies from <dir>/bin only
            string bin = Directory.CreateDirectory(Path.Combine(dir, "bin")).FullName;
            foreach (string file in Directory.GetFiles(dir)) {
                string target = Path.Combine(bin, Path.GetFileName(file));
                if ((file.EndsWith(".dll") || file.EndsWith(".exe")) && (!File.Exists(target) || File.GetLastWriteTimeUtc(target) < File.GetLastWriteTimeUtc(file)))
                    File.Copy(file, target, true);
            }
            // 不监视应用目录的文件(每个ASP.NET应用程序域的监视各占inotify实例, 其数目有限)
            Environment.SetEnvironmentVariable("MONO_MANAGED_WATCHER", "disabled");
            WSServer host = (WSServer)ApplicationHost.CreateApplicationHost(typeof(WSServer), "/", dir);
            host.Listen(port, adminLoginId);
            return host;
        }
        public override object InitializeLifetimeService() {
            return null;
        }
        public void Listen(int port, string adminLoginId) {
            Store.AdminLoginId = adminLoginId;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Loop) { IsBackground = true }.Start();
        }
        public void Dispose() {
            listener.Close();
        }
        private void Loop() {
            while (listener.IsListening) {
                try {
                    HttpListenerContext context = listener.GetContext();
                    try {
                        long solutionId;
                        if (context.Request.Url.AbsolutePath == SimpleVC4SlnPublishSvc.ViewPath && long.TryParse(context.Request.QueryString["solutionId"], out solutionId))
                            WritePage(context, SimpleVC4SlnPublishSvc.ViewPage(solutionId));
                        else
                            HttpRuntime.ProcessRequest(new ListenerWorkerRequest(context));
                    } catch (Exception) {
                        // 只是这一个请求失败(如客户端已断开, 应答写不出去), 继续服务; 停止监听由GetContext的异常结束循环
                    }
                } catch (HttpListenerException) {
                    return;
                } catch (ObjectDisposedException) {
                    return;
                }
            }
        }
        private static void WritePage(HttpListenerContext context, string html) {
            byte[] body = System.Text.Encoding.UTF8.GetBytes(html);
            context.Response.ContentType = "text/html; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
        static void Main(string[] args) {
            if (args.Length != 1 && args.Length != 2) {
                Console.WriteLine("usage: WSServer.exe <port> [admin login id]");
                return;
            }
            Start(int.Parse(args[0]), args.Length == 2 ? args[1] : null);
            Console.WriteLine("serving on http://127.0.0.1:" + args[0] + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>
    /// 一个HttpListener请求: 请求头和正文读自context, 应答先缓存, 请求结束时一次写出
    /// </summary>
    internal class ListenerWorkerRequest : SimpleWorkerRequest {
        private readonly HttpListenerContext context;
        private readonly MemoryStream body = new MemoryStream();

        public ListenerWorkerRequest(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null) {
            this.context = context;
        }
        public override int GetLocalPort() {
            return context.Request.Url.Port;
        }
        public override string GetHttpVerbName() {
            return context.Request.HttpMethod;
        }
        public override string GetKnownRequestHeader(int index) {
            return context.Request.Headers[GetKnownRequestHeaderName(index)];
        }
        public override string[][] GetUnknownRequestHeaders() {
            var headers = context.Request.Headers;
            string[][] result = new string[headers.Count][];
            for (int i = 0; i < headers.Count; i++) result[i] = new[] { headers.GetKey(i), headers.Get(i) };
            return result;
        }
        public override int ReadEntityBody(byte[] buffer, int size) {
            return context.Request.InputStream.Read(buffer, 0, size);
        }
        public override void SendStatus(int statusCode, string statusDescription) {
            context.Response.StatusCode = statusCode;
        }
        public override void SendKnownResponseHeader(int index, string value) {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }
        public override void SendUnknownResponseHeader(string name, string value) {
            if (name == "Content-Length" || name == "Transfer-Encoding" || name == "Connection") return;
            context.Response.Headers.Add(name, value);
        }
        public override void SendResponseFromMemory(byte[] data, int length) {
            body.Write(data, 0, length);
        }
        public override void EndOfRequest() {
            context.Response.ContentLength64 = body.Length;
            body.WriteTo(context.Response.OutputStream);
            context.Response.Close();
        }
    }
}
