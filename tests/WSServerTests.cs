/*
 * Starts a WSServer on a free loopback port and drives it through real WSAdapterImpl clients. The
 * tests cover registration, login, adding, changing and removing teachers, and config values that
 * persist across sessions. xUnit builds a new instance per test, so each test gets its own server
 * from the constructor, and Dispose stops it. Register is the shared entry point: it creates a
 * customer and returns the adapter that did so.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Stub;
using Evrinia.SimpleVC.WSAdapter;
using Xunit;

namespace SimpleVC.Tests {
    /// <summary>
    /// 服务端替身：经真实的 WSAdapterImpl 调用本机启动的 WSServer
    /// </summary>
    public class WSServerTests : IDisposable {
        private readonly WSServer server;
        private readonly string url;

        /// <summary>
        /// The probe takes a free port and releases it before WSServer.Start binds the same port.
        /// </summary>
        public WSServerTests() {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = WSServer.Start(port);
            url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose() {
            server.Dispose();
        }

        /// <summary>
        /// The customer name is the login id plus a fixed suffix and the password is always "pw"; a
        /// non-null User proves registration worked.
        /// </summary>
        private WSAdapterImpl Register(string loginId) {
            var ws = new WSAdapterImpl(url);
            var reg = ws.UserMng.RegisterNewCustomer(new WSCustomerRegEntity { CustomerName = loginId + "中学", LoginId = loginId, Password = "pw" }, new WSLoginParams { LoginKind = LoginKind.WinApp });
            Assert.NotNull(reg.User);
            return ws;
        }

        [Fact]
        public void RegisteredCustomerLogsIn() {
            var ws = Register("reg1");
            var result = ws.Login("reg1", "pw", new WSLoginParams { LoginKind = LoginKind.WinApp });
            ws.Logout();
            Assert.Equal("reg1中学", result.User.CustomerName);
            // The registering user becomes admin, and a second registration with the same login id
            // returns a null User.
            Assert.True(result.User.IsAdmin);
            Assert.Null(new WSAdapterImpl(url).UserMng.RegisterNewCustomer(new WSCustomerRegEntity { CustomerName = "x", LoginId = "reg1", Password = "p" }, new WSLoginParams()).User);
        }

        [Fact]
        public void WrongPasswordIsRefusedWithMessage() {
            var ws = Register("pw1");
            var result = ws.Login("pw1", "bad", new WSLoginParams());
            // A wrong password gives no User, only a message.
            Assert.Null(result.User);
            Assert.Contains("口令", result.Message.Content);
        }

        [Fact]
        public void TeacherAddModifyRemoveShowInBaseDataPacket() {
            var ws = Register("tch1");
            // The test logs in on the same adapter before the solution and teacher calls.
            ws.Login("tch1", "pw", new WSLoginParams());
            var sln = ws.SolutionMng.AddSolution(new EnVCSolution { Name = "方案" }).Key;
            var added = ws.BaseData.AddTeacher(new EnVCTeacher { SolutionId = sln.AutoId, Name = "张三" }).Key;
            Assert.True(added.AutoId > 0);
            Assert.Equal("张三", ws.DataPacket.GetBaseDataCtn(sln).TeacherList.Single().Name);
            // A teacher with a duplicate name in the same solution is refused with a null Key.
            Assert.Null(ws.BaseData.AddTeacher(new EnVCTeacher { SolutionId = sln.AutoId, Name = "张三" }).Key);
            added.Name = "李四";
            // Modify and Remove report success as a bool Key; each change is checked through a
            // fresh GetBaseDataCtn.
            Assert.True(ws.BaseData.ModifyTeacher(added).Key);
            Assert.Equal("李四", ws.DataPacket.GetBaseDataCtn(sln).TeacherList.Single().Name);
            Assert.True(ws.BaseData.RemoveTeacher(added).Key);
            Assert.Empty(ws.DataPacket.GetBaseDataCtn(sln).TeacherList);
        }

        [Fact]
        public void ConfigItemsAreReadBackAfterNewLogin() {
            var ws = Register("cfg1");
            var user = ws.Login("cfg1", "pw", new WSLoginParams()).User;
            // The user's AutoId as a string is the owner key for config items.
            string uid = user.AutoId.ToString();
            Assert.True(ws.ConfigProvider.WriteString(uid, "AppConfig", "LastSlnId", "42", null));
            ws.Logout();
            // A new adapter after logout shows that the value is read back from the server, not
            // from client state.
            var again = new WSAdapterImpl(url);
            again.Login("cfg1", "pw", new WSLoginParams());
            Assert.Equal("42", again.ConfigProvider.ReadString(uid, "AppConfig", "LastSlnId", null));
            Assert.Equal("42", again.DataPacket.ListConfigItems(uid).Single(x => x.Key == "LastSlnId").Value);
            // A missing key returns the default passed in, here "d".
            Assert.Equal("d", again.ConfigProvider.ReadString(uid, "AppConfig", "None", "d"));
            // LoadString is invoked by reflection on the provider's runtime type. For a missing
            // key it returns the default "v", and the ReadString that follows shows that the value
            // was also stored.
            var load = again.ConfigProvider.GetType().GetMethod("LoadString");
            Assert.Equal("v", load.Invoke(again.ConfigProvider, new object[] { uid, "AppConfig", "New", "v", "备注" }));
            Assert.Equal("v", again.ConfigProvider.ReadString(uid, "AppConfig", "New", null));
        }
    }
}
