/*
 * Tests WSAdapterImpl and its SOAP proxies in three ways: the model converter, a real HTTP round
 * trip and the proxy directory check. The converter test maps proxy KeyText types to model KeyText
 * types. In the round trip, an HttpListener stands in for an ASMX service on a background task and
 * answers exactly one request. It records the request path, SOAPAction header and body, and the
 * test asserts them after the adapter call returns.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.WSAdapter;
using TorsaRen.Extend;
using TorsaRen.Framework.WSModelConvert;
using Xunit;
using Ref = Evrinia.SimpleVC.WSAdapter.SolutionMngRef;

namespace SimpleVC.Tests {
    public class WSAdapterTests {
        [Fact]
        public void ConverterTakesProxyKeyTextToModelKeyText() {
            // A non-default enum value and an array whose index 3 holds 2 show that enums and
            // arrays survive conversion.
            var remote = new Ref.KeyTextOfEnVCSolution() {
                Key = new Ref.EnVCSolution() { AutoId = 7, Name = "a", RecycleMode = Ref.VcTimeRecycleMode.SDWeeks, SectionSizeArr = new[] { 0, 1, 0, 2, 0 } },
                Text = "ok"
            };
            var local = new WSModelConverterImpl().Convert<Ref.KeyTextOfEnVCSolution, KeyText<EnVCSolution>>(remote);
            Assert.Equal("ok", local.Text);
            Assert.Equal(7, local.Key.AutoId);
            Assert.Equal(VcTimeRecycleMode.SDWeeks, local.Key.RecycleMode);
            Assert.Equal(2, local.Key.SectionSizeArr[3]);
            // A proxy result carrying only Text, the shape of a refused call, converts to a model
            // with a null Key.
            var failed = new WSModelConverterImpl().Convert<Ref.KeyTextOfEnVCSolution, KeyText<EnVCSolution>>(new Ref.KeyTextOfEnVCSolution() { Text = "重名" });
            Assert.Null(failed.Key);
        }

        [Fact]
        public void CallGoesToServiceUrlAndResultComesBackAsModel() {
            var port = FreePort();
            var listener = new HttpListener();
            // HttpListener prefixes need a trailing slash; the adapter below gets the base without
            // one and must still reach /svc/SolutionMngSvc.asmx.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/svc/");
            listener.Start();
            try {
                string path = null, action = null, body = null;
                var serve = Task.Run(() => {
                    // Blocks until the adapter posts its request.
                    var ctx = listener.GetContext();
                    path = ctx.Request.Url.AbsolutePath;
                    action = ctx.Request.Headers["SOAPAction"];
                    body = new StreamReader(ctx.Request.InputStream).ReadToEnd();
                    // A hand-written envelope whose AddSolutionResult carries AutoId 5 and Text
                    // "ok", which the test expects back after deserialization.
                    var reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                        + "<AddSolutionResponse xmlns=\"http://tempuri.org/\"><AddSolutionResult><Key><AutoId>5</AutoId><Name>一</Name></Key><Text>ok</Text></AddSolutionResult></AddSolutionResponse>"
                        + "</soap:Body></soap:Envelope>");
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.OutputStream.Write(reply, 0, reply.Length);
                    ctx.Response.Close();
                });
                var ws = new WSAdapterImpl("http://127.0.0.1:" + port + "/svc");
                var result = ws.SolutionMng.AddSolution(new EnVCSolution() { Name = "一" });
                // Waiting ensures the captured path, action and body are written before they are
                // asserted; the wait is capped at five seconds.
                serve.Wait(5000);
                Assert.Equal("/svc/SolutionMngSvc.asmx", path);
                // The SOAPAction is the tempuri.org namespace plus the method name, sent inside
                // quotes.
                Assert.Equal("\"http://tempuri.org/AddSolution\"", action);
                Assert.Contains("<Name>一</Name>", body);
                Assert.Equal(5, result.Key.AutoId);
                Assert.Equal("ok", result.Text);
            }
            finally {
                // Closing in finally releases the prefix even when an assertion fails.
                listener.Close();
            }
        }

        [Fact]
        public void ProxyOutsideDesignDirectoryIsRefused() {
            var ws = new WSAdapterImpl("http://127.0.0.1:1/svc/");
            // DesignPath does not follow the URL given to the constructor.
            Assert.Equal("http://localhost/SimpleVCWS/", ws.DesignPath);
            // The proxy's Url points to a directory other than DesignPath. SetUriAndCookies is
            // non-public and invoked by reflection, so its exception arrives wrapped in
            // TargetInvocationException, and the message is read from InnerException.
            object proxy = Activator.CreateInstance(typeof(Evrinia.SimpleVC.WSAdapter.UserMngRef.UserMngSvc));
            proxy.GetType().GetProperty("Url").SetValue(proxy, "http://localhost/Other/UserMngSvc.asmx", null);
            var set = typeof(WSAdapterImpl).GetMethod("SetUriAndCookies", BindingFlags.Instance | BindingFlags.NonPublic);
            var ex = Assert.Throws<TargetInvocationException>(() => set.Invoke(ws, new object[] { proxy }));
            Assert.Contains("与UserMngSvc不在同一目录", ex.InnerException.Message);
        }

        /// <summary>
        /// Binds port 0 to get a free loopback port, then releases it for the listener.
        /// </summary>
        static int FreePort() {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
