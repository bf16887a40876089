/*
 * Drives the WinForms client end to end against a local service that ClientServerFixture starts
 * once for the class. Drive shows a form modally while a 50 ms timer applies Steps to the newest
 * visible form of each step's type, records and dismisses message boxes, and closes every form
 * after a deadline. RunMainFm adds a login step and holds later steps until the main window is
 * shown. The tests share static WinFmApp state (URL, config, ClientBizLogic); the constructor
 * resets the URL for each test, and several tests log out or clear that state at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.ClientApp.AppForm;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Stub;
using Evrinia.SimpleVC.WSAdapter;
using TorsaRen.Framework;
using TorsaRen.PubApp;
using Xunit;

namespace SimpleVC.Tests {
    public class ClientServerFixture : IDisposable {
        public readonly string Url;
        readonly WSServer server;

        public ClientServerFixture() {
            // Binding to port 0 lets the OS pick a free loopback port, which is read and then
            // released so WSServer can listen on it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = WSServer.Start(port, "admin");
            Url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose() {
            server.Dispose();
        }
    }

    /// <summary>
    /// 客户端程序的任务：窗体在 Xvfb 上以模态运行，由计时器按步骤操作；消息框记下文字后按“确定”
    /// </summary>
    public class ClientAppTests : IClassFixture<ClientServerFixture> {
        readonly string url;

        public ClientAppTests(ClientServerFixture fixture) {
            url = fixture.Url;
            // Each test starts with the fixture URL from source "params"; the F1 test expects
            // exactly "params: " plus this URL.
            WinFmApp.WSUrl = new WSUrl { Source = "params", Url = url };
            WinFmApp.WinFmAppInit();
        }

        /// <summary>
        /// One scripted action: Form is the type of window to act on, and Ready, when set, must
        /// return true before the step may run.
        /// </summary>
        internal class Step {
            public Type Form;
            public Action<Form> Act;
            public Func<bool> Ready;
        }

        /// <summary>
        /// The cast cannot fail because Drive only passes forms for which Form.IsInstanceOfType is
        /// true.
        /// </summary>
        internal static Step On<T>(Action<T> act) where T : Form {
            return new Step { Form = typeof(T), Act = f => act((T)f) };
        }

        /// <summary>
        /// 运行 show，其间依次对所属类型的窗体执行各步骤；返回出现过的消息框文字。30 秒后关闭剩下的窗体
        /// </summary>
        internal static List<string> Drive(Action show, params Step[] steps) {
            // Message box texts in the order the boxes appeared; this is Drive's result.
            var boxes = new List<string>();
            // Holds the first exception thrown by a step; it is rethrown after show returns.
            Exception error = null;
            // next indexes the step to run; pending stays true from posting a step until it
            // starts, so one tick cannot post a second step.
            int next = 0;
            bool pending = false;
            DateTime deadline = DateTime.Now.AddSeconds(30);
            var timer = new Timer { Interval = 50 };
            // Each tick handles at most one thing, in priority order: an open message box, then
            // the deadline, then the next step; so a box raised by a step is answered before the
            // following step is tried.
            timer.Tick += (s, e) => {
                var forms = Application.OpenForms.Cast<Form>().ToList();
                // The box is found by type name; its text comes from the private msgbox_text field
                // when that exists, otherwise from the form's Text.
                Form box = forms.LastOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box != null) {
                    FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    boxes.Add(text == null ? box.Text : (string)text.GetValue(box));
                    // Setting DialogResult closes the modal box as if OK had been pressed.
                    box.DialogResult = DialogResult.OK;
                } else if (DateTime.Now > deadline) {
                    // Closing every open form ends the modal loop inside show, so a stuck test
                    // returns instead of hanging.
                    forms.ForEach(f => f.Close());
                } else if (!pending && next < steps.Length && (steps[next].Ready == null || steps[next].Ready())) {
                    Step step = steps[next];
                    Form target = forms.LastOrDefault(f => step.Form.IsInstanceOfType(f) && f.Visible);
                    if (target == null) return;
                    next++;
                    pending = true;
                    // pending is cleared before Act runs, so a step that opens a modal dialog,
                    // such as the registration form, does not block the later steps aimed at that
                    // dialog, which the timer keeps driving from the nested loop.
                    target.BeginInvoke((Action)(() => {
                        pending = false;
                        try {
                            step.Act(target);
                        } catch (Exception ex) {
                            error = error ?? ex;
                            // Moving the deadline to now makes the next tick close all forms.
                            deadline = DateTime.Now;
                        }
                    }));
                }
            };
            timer.Start();
            try {
                show();
            } catch (Exception) when (error != null) {
            } finally {
                timer.Dispose();
            }
            if (error != null) throw new Exception("step failed", error);
            // Fails when a step's form never appeared before the forms were closed.
            Assert.Equal(steps.Length, next);
            return boxes;
        }

        internal static T Find<T>(Control parent, string name) where T : Control {
            // Searches all descendants; Single throws when the name matches no control or more
            // than one.
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static Step LoginStep(string loginId, string password) {
            return On<LoginFm>(fm => {
                Find<TextBox>(fm, "LoginIdTb").Text = loginId;
                Find<TextBox>(fm, "PasswordTb").Text = password;
                Find<Button>(fm, "LoginBtn").PerformClick();
            });
        }

        internal ClientBizLogicImpl Register(string loginId) {
            return Register(url, loginId);
        }

        /// <summary>
        /// Registers a customer named "单位" plus the id with password "p" through a new client,
        /// which is returned without logging in; login steps for these ids use "p".
        /// </summary>
        internal static ClientBizLogicImpl Register(string url, string loginId) {
            var biz = new ClientBizLogicImpl(url);
            var reg = biz.Adapter.UserMng.RegisterNewCustomer(new WSCustomerRegEntity { CustomerName = "单位" + loginId, LoginId = loginId, Password = "p" }, new WSLoginParams());
            Assert.NotNull(reg.User);
            return biz;
        }

        /// <summary>
        /// 像 Program.Main 那样运行主窗体：先以 loginId 登录，主窗体显示后再执行 steps
        /// </summary>
        internal static List<string> RunMainFm(string loginId, params Step[] steps) {
            return RunMainFm(LoginStep(loginId, "p"), steps);
        }

        /// <summary>
        /// Steps after the login get Ready = shown, so none of them runs until MainFm has raised
        /// Shown.
        /// </summary>
        internal static List<string> RunMainFm(Step login, params Step[] steps) {
            var fm = new MainFm();
            bool shown = false;
            fm.Shown += (s, e) => shown = true;
            try {
                // 以模态运行：Mono 的 Application.Run 有时在主窗体关闭后等不到退出消息，测试就挂住了
                return Drive(() => fm.ShowDialog(), new[] { login }
                    .Concat(steps.Select(x => new Step { Form = x.Form, Act = x.Act, Ready = () => shown })).ToArray());
            } finally {
                // Reset after every run so a closed main window's handle is not left in static
                // state for the next test.
                WSAdapterImpl.MainFmHandle = IntPtr.Zero;
            }
        }

        internal static void ClickMenu(MainFm fm, string name) {
            // all is declared first and assigned after, so the lambda can call itself; it lists
            // every item depth-first, including nested drop-down items, and Single then requires
            // exactly one item with the name.
            Func<ToolStripItemCollection, IEnumerable<ToolStripItem>> all = null;
            all = items => items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? all(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
            all(fm.MainMenuStrip.Items).Single(i => i.Name == name).PerformClick();
        }

        [Fact]
        public void StartUrlArgumentIsKeptElseTheSavedUrlIsUsed() {
            MethodInfo load = typeof(WinFmApp).Assembly.GetType("Evrinia.SimpleVC.ClientApp.Program").GetMethod("LoadUrlParas", BindingFlags.Static | BindingFlags.NonPublic);
            WinFmApp.WSUrl = null;
            load.Invoke(null, new object[] { new[] { "ftp://x/" } });
            Assert.Null(WinFmApp.WSUrl);
            load.Invoke(null, new object[] { new[] { " url=http://host:1/svc/" } });
            WinFmApp.WinFmAppInit();
            Assert.Equal("params: http://host:1/svc/", WinFmApp.WSUrl.ToString());

            // With no URL argument, WinFmAppInit falls back to the saved VCWSUrl and reports
            // source "config".
            WinFmApp.ClientConfig.WriteString("AppConfig", "VCWSUrl", "http://saved/");
            WinFmApp.WSUrl = null;
            WinFmApp.WinFmAppInit();
            Assert.Equal("config: http://saved/", WinFmApp.WSUrl.ToString());
        }

        [Fact]
        public void ErrorWhileTheServiceIsUnreachableIsLoggedAndShown() {
            MethodInfo handler = typeof(WinFmApp).Assembly.GetType("Evrinia.SimpleVC.ClientApp.Program").GetMethod("Application_ThreadException", BindingFlags.Static | BindingFlags.NonPublic);
            // A freshly released port has no listener, so the client cannot reach the service.
            string gone = "http://127.0.0.1:" + ClientBizLogicTests.FreePort() + "/";
            WinFmApp.ClientBizLogic = new ClientBizLogicImpl(gone);
            var boxes = Drive(() => handler.Invoke(null, new object[] { null, new System.Threading.ThreadExceptionEventArgs(new Exception("断网")) }));
            WinFmApp.ClientBizLogic = null;
            Assert.StartsWith("软件出错，请联系示例科技报告错误，错误信息：System.Exception: 断网", boxes.Single());
            // The client log records the unreachable service URL followed by "(".
            Assert.Contains("Service: " + gone + "(", File.ReadAllText(WinFmApp.ClientLog.FileName));
        }

        [Fact]
        public void LoginShowsTheServersReasonThenSignsInAndSavesTheIdAndUrl() {
            Register("c2");
            bool ok = false;
            // The first login step fails and shows the server's reason in a box; the dialog stays
            // open, so the second step signs in and Login returns true.
            var boxes = Drive(() => ok = WinFmApp.Login(), LoginStep("c2", "wrong"), LoginStep("c2", "p"));
            Assert.Equal(new[] { "登录失败，信息：口令错误" }, boxes);
            Assert.True(ok);
            Assert.Equal("单位c2", WinFmApp.ClientBizLogic.LoginInfo.User.CustomerName);
            // A successful login saves both the login id and the service URL in the client config.
            Assert.Equal("c2", WinFmApp.ClientConfig.ReadString("AppConfig", "LastLoginId", null));
            Assert.Equal(url, WinFmApp.ClientConfig.ReadString("AppConfig", "VCWSUrl", null));
            WinFmApp.ClientBizLogic.Logout();
        }

        [Fact]
        public void ThirdFailedLoginClosesTheDialog() {
            bool ok = true;
            // Each of the three failures shows a box; after the third the dialog closes, Login
            // returns false and no ClientBizLogic is kept.
            var boxes = Drive(() => ok = WinFmApp.Login(), LoginStep("nobody", "x"), LoginStep("nobody", "x"), LoginStep("nobody", "x"));
            Assert.False(ok);
            Assert.Equal(3, boxes.Count(b => b == "登录失败，信息：帐号不存在：nobody"));
            Assert.Null(WinFmApp.ClientBizLogic);
        }

        [Fact]
        public void CancelledLoginClosesTheMainWindowWithoutAnErrorBox() {
            Assert.Empty(RunMainFm(On<LoginFm>(fm => Find<Button>(fm, "CancelBtn").PerformClick())));
        }

        [Fact]
        public void RegisteredCustomerCanLogIn() {
            bool ok = false;
            // Filled twice: the first time with a mismatched second password, which shows a box
            // and leaves the form open for the second, correct fill.
            Action<CustomerRegFm, string> fill = (fm, password2) => {
                Find<TextBox>(fm, "CustomerNameTb").Text = "三中";
                Find<TextBox>(fm, "LoginIdTb").Text = "c3";
                Find<TextBox>(fm, "PasswordTb").Text = "p";
                Find<TextBox>(fm, "Password2Tb").Text = password2;
                Find<Button>(fm, "RegBtn").PerformClick();
            };
            var boxes = Drive(() => ok = WinFmApp.Login(),
                On<LoginFm>(fm => Find<Button>(fm, "UserRegBtn").PerformClick()),
                On<CustomerRegFm>(fm => fill(fm, "q")),
                On<CustomerRegFm>(fm => fill(fm, "p")),
                On<LoginFm>(fm => {
                    // After registering, the login form already holds the new login id.
                    Assert.Equal("c3", Find<TextBox>(fm, "LoginIdTb").Text);
                    Find<TextBox>(fm, "PasswordTb").Text = "p";
                    Find<Button>(fm, "LoginBtn").PerformClick();
                }));
            Assert.Equal(new[] { "两次输入的口令不一致", "注册成功，登录帐号：c3" }, boxes);
            Assert.True(ok);
            Assert.Equal("三中", WinFmApp.ClientBizLogic.LoginInfo.User.CustomerName);
            WinFmApp.ClientBizLogic.Logout();
        }

        [Fact]
        public void LostAccountShowsTheContactInfo() {
            string info = null;
            Drive(() => WinFmApp.Login(),
                On<LoginFm>(fm => Find<Button>(fm, "LostPasswordBtn").PerformClick()),
                On<EvriniaInfoShowFm>(fm => {
                    info = Find<TextBox>(fm, "InfoTb").Text;
                    fm.Close();
                }),
                On<LoginFm>(fm => fm.Close()));
            Assert.Contains("技术支持", info);
        }

        [Fact]
        public void F1ShowsTheServiceUrlAndItsSource() {
            string shown = null;
            Drive(() => WinFmApp.Login(),
                On<LoginFm>(fm => typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { new KeyEventArgs(Keys.F1) })),
                On<WSUrlViewFm>(fm => {
                    shown = Find<ListBox>(fm, "UrlLb").Items.Cast<object>().Single().ToString();
                    fm.Close();
                }),
                On<LoginFm>(fm => fm.Close()));
            Assert.Equal("params: " + url, shown);
        }

        [Fact]
        public void CheckUpdateStartsTheUpdaterBesideTheProgramWithTheUpdateUrl() {
            // 测试宿主的目录里没有 UpdateClient.exe（有也不能启动：它会结束同名的主程序进程），启动失败的提示说出要启动的文件
            WinFmApp.ClientAppInfo.ProductUpdateUrl = "http://127.0.0.1:8765/";
            var boxes = Drive(() => WinFmApp.Login(),
                On<LoginFm>(fm => Find<Button>(fm, "CheckUpdateBtn").PerformClick()),
                On<LoginFm>(fm => fm.Close()));
            Assert.StartsWith("启动自动更新程序失败\r\n" + Application.StartupPath + "\\UpdateClient.exe:", boxes.Single());
            // LoginFm 传给更新程序的参数：本程序的文件名 更新地址
            Evrinia.Update.Program.Args = new[] { Path.GetFileName(Application.ExecutablePath), WinFmApp.ClientAppInfo.ProductUpdateUrl };
            var cfg = Evrinia.Update.ClientCommon.GetClientCfgFromArgs();
            Assert.Equal("http://127.0.0.1:8765", cfg.Url);
            Assert.Equal(Path.GetFileName(Application.ExecutablePath), cfg.MainProgramName);
        }

        [Fact]
        public void ReconnectMenuSignsInAgainAfterTheSessionIsLost() {
            Register("c8");
            var boxes = RunMainFm("c8",
                On<MainFm>(fm => {
                    ((ClientBizLogicImpl)WinFmApp.ClientBizLogic).Adapter.Logout();
                    Assert.Empty(WinFmApp.ClientBizLogic.ListOnlineUser());
                    ClickMenu(fm, "ReloginMenuItem");
                }),
                On<MainFm>(fm => {
                    Assert.Equal("c8", WinFmApp.ClientBizLogic.ListOnlineUser().Single().EmployeeName);
                    ClickMenu(fm, "ExitMMItem");
                }));
            Assert.Equal(new[] { "重新连接服务器成功" }, boxes);
        }

        [Fact]
        public void MessageFromAnotherUserIsAnnounced() {
            Register("c9");
            var sender = Register("c9s");
            // The sender logs in on its own client, so the message reaches c9 from another
            // session.
            Assert.NotNull(sender.Login(new ClientAppInfo(), "c9s", "p").User);
            string from = null;
            var boxes = RunMainFm("c9",
                On<MainFm>(fm => {
                    Assert.NotNull(sender.AddMessage(new EnEMMessage { ReceiverUserId = WinFmApp.ClientBizLogic.LoginInfo.User.AutoId, Content = "你好" }).Key);
                    // 心跳读到的标志和它投递给主窗体的消息
                    Assert.Equal("True", WinFmApp.ClientBizLogic.GetServiceInfo().Key.GetParaValue("HasNewMessage"));
                    // Posts the new-message notification to the main window directly; the window
                    // asks with a box, Drive answers OK, and MessageReceiveFm opens with the
                    // sender.
                    Assert.True(TorsaRen.Extend.ExWinFm.PostMessage(WSAdapterImpl.MainFmHandle, WSAdapterImpl.WM_OnHasNewMessage, IntPtr.Zero, IntPtr.Zero));
                }),
                On<MessageReceiveFm>(fm => {
                    from = fm.TargetUser.CustomerName;
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            Assert.Equal(new[] { "有 1 条新消息，现在查看？" }, boxes);
            Assert.Equal("单位c9s", from);
        }

        [Fact]
        public void MainWindowListsFunctionsFiltersRunsOneAndExits() {
            Register("c10");
            var seen = new List<string>();
            RunMainFm("c10",
                On<MainFm>(fm => {
                    var tree = Find<TreeView>(fm, "FunctionTreeView");
                    Assert.Equal(new[] { "排课方案", "基础数据", "课务安排", "规则管理", "排课操作", "工具" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
                    // 没有打开方案：基础数据组不可用
                    Assert.Equal(SystemColors.ControlText, tree.Nodes[0].ForeColor);
                    Assert.Equal(SystemColors.Control, tree.Nodes[1].ForeColor);
                    var grid = Find<DataGridView>(fm, "FunctionGrid");
                    // Before filtering the grid shows 8 functions.
                    Assert.Equal(8, grid.Rows.Count);
                    var bar = fm.Controls.Find("toolStrip2", true).OfType<ToolStrip>().Single();
                    bar.Items["FunctionNameTb"].Text = "配置";
                    bar.Items["FunctionQueryTs"].PerformClick();
                    // Filtering by "配置" leaves one row whose only int cell is 9004, and
                    // double-clicking the grid opens ConfigFm_Schedule.
                    Assert.Equal(9004, grid.Rows.Cast<DataGridViewRow>().Single().Cells.Cast<DataGridViewCell>().Select(c => c.Value).OfType<int>().Single());
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { EventArgs.Empty });
                }),
                On<ConfigFm_Schedule>(fm => {
                    seen.Add("config");
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "AboutMMItem")),
                On<AboutFm>(fm => {
                    seen.Add("about");
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            Assert.Equal(new[] { "config", "about" }, seen);
            // Exit logs out and stores LastSlnId as 0, since no solution was opened.
            Assert.Null(WinFmApp.ClientBizLogic.LoginInfo);
            Assert.Equal(0, WinFmApp.UserConfig.ReadInt64("AppConfig", "LastSlnId", -1));
        }

        [Fact]
        public void FunctionIsEnabledOnlyInItsScenesAndItsGroupWithIt() {
            FunTreeNode root = FunTree<FunctionTree>.GetTree();
            FunTreeNode system = root.Items[0], baseData = root.Items[1];
            // In scene 1 the System group is enabled although SaveAs in it is not, and the
            // base-data group is disabled; in scene 2 both SaveAs and the base-data group are
            // enabled.
            Assert.True(system.Items.Single(n => n.Id == (int)FunctionTree.System.NewVSolution).IsEnabled(1));
            Assert.False(system.Items.Single(n => n.Id == (int)FunctionTree.System.VSolutionSaveAs).IsEnabled(1));
            Assert.True(system.Items.Single(n => n.Id == (int)FunctionTree.System.VSolutionSaveAs).IsEnabled(2));
            Assert.False(baseData.IsEnabled(1));
            Assert.True(baseData.IsEnabled(2));
            Assert.True(system.IsEnabled(1));
        }

        [Fact]
        public void FunctionWithoutAFormOpensNothing() {
            // Drive with no steps only runs show; an ImportVSolution response opens no form and
            // shows no box.
            var boxes = Drive(() => FunctionResponse.Response((int)FunctionTree.System.ImportVSolution));
            Assert.Empty(boxes);
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }
    }
}
