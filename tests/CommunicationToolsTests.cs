/*
 * Drives the client's communication and tools menus end to end through the real WinForms screens,
 * against the server of the shared fixture. Each test registers its users. RunMainFm then logs one
 * of them in and works through the listed On steps in the order the forms are expected to open,
 * clicking menu items and buttons taken from private designer fields by reflection. Results are
 * checked afterwards through a second ClientBizLogicImpl session acting as the other party,
 * through the message-box texts RunMainFm returns, or through settings read back in a later run.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Evrinia.SimpleVC.ClientApp;
using Evrinia.SimpleVC.ClientApp.AppForm;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.WSAdapter;
using TorsaRen.Framework.Criterion;
using TorsaRen.PubApp;
using Xunit;
using static SimpleVC.Tests.ClientAppTests;

namespace SimpleVC.Tests {
    /// <summary>
    /// 交流与工具菜单的任务：在线用户、消息、给管理员的消息、聊天窗口、用户信息、口令、显示与配色设置、表格重置
    /// </summary>
    public class CommunicationToolsTests : IClassFixture<ClientServerFixture> {
        readonly ClientAppTests app;

        public CommunicationToolsTests(ClientServerFixture fixture) {
            app = new ClientAppTests(fixture);
        }

        /// <summary>
        /// Registers loginId and logs it in directly through the business layer with password "p".
        /// The returned session lets a test act as, or inspect, the other side of a conversation.
        /// The assertion fails the test early when the login yields no user.
        /// </summary>
        ClientBizLogicImpl LoggedIn(string loginId) {
            var biz = app.Register(loginId);
            Assert.NotNull(biz.Login(new ClientAppInfo(), loginId, "p").User);
            return biz;
        }

        /// <summary>
        /// 窗体的设计器字段 name
        /// </summary>
        static T Field<T>(Form fm, string name) {
            // Designer controls are private instance fields, so they are reached by reflection. A
            // misspelled name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)fm.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(fm);
        }

        static void Click(Form fm, string name) {
            object item = Field<object>(fm, name);
            if (item is ToolStripItem) ((ToolStripItem)item).PerformClick(); else ((Button)item).PerformClick();
        }

        static void Select(DataGridView grid, Func<object, bool> item) {
            // Rows are matched on their DataBoundItem, and the first cell of the match becomes
            // current, which moves the grid's selection to that row. Single throws if no row or
            // several rows match, so each predicate must pick exactly one row.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => item(r.DataBoundItem)).Cells[0];
        }

        static string Content(Form fm) {
            return Find<TextBox>(fm, "ContentTb").Text;
        }

        [Fact]
        public void SecondUserIsListedOnlineAndGetsAMessageFromThere() {
            // m1b is logged in only through the business layer, and that is enough for it to
            // appear in the online user list that m1 opens.
            var other = LoggedIn("m1b");
            app.Register("m1");
            RunMainFm("m1",
                On<MainFm>(fm => ClickMenu(fm, "OnlineUserMenuItem")),
                On<OnlineUserFm>(fm => {
                    Select(Find<DataGridView>(fm, "MainGrid"), x => ((EnOnlineUser)x).EmployeeName == "m1b");
                    Click(fm, "SendTs");
                }),
                On<MessageAddFm>(fm => {
                    // The receiver box is expected to begin with the customer name 单位m1b followed
                    // by a space.
                    Assert.StartsWith("单位m1b ", Find<TextBox>(fm, "ReceiverTb").Text);
                    Find<TextBox>(fm, "ContentTb").Text = "你好";
                    Click(fm, "OkBtn");
                }),
                On<OnlineUserFm>(fm => fm.Close()),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            Assert.Equal("你好", other.QueryMessage(new WhereList()).Single().Content);
        }

        [Fact]
        public void MessageIsQueriedEditedRemovedAndReceivedAndTheQueryComesBack() {
            var other = LoggedIn("m2b");
            app.Register("m2");
            // Set by the first step once m2 is logged in. The mine lambda captures the variable,
            // so later calls filter on m2's real id.
            long me = 0;
            Func<EnEMMessage> mine = () => other.QueryMessage(new WhereList { new WhereNodeInt("SenderUserId", me) }).SingleOrDefault();
            RunMainFm("m2",
                On<MainFm>(fm => {
                    me = WinFmApp.ClientBizLogic.LoginInfo.User.AutoId;
                    // The question can be addressed only after login, because m2's id is known
                    // from then on. It is added before the menu opens so that the grid lists it.
                    other.AddMessage(new EnEMMessage { ReceiverUserId = me, Content = "问" });
                    ClickMenu(fm, "MyMessageMenuItem");
                }),
                On<MessageMngFm>(fm => {
                    Select(Find<DataGridView>(fm, "MainGrid"), x => ((EnEMMessage)x).Content == "问");
                    Click(fm, "AddTs");
                }),
                On<MessageAddFm>(fm => {
                    Find<TextBox>(fm, "ContentTb").Text = "答";
                    Click(fm, "OkBtn");
                }),
                On<MessageMngFm>(fm => {
                    Select(Find<DataGridView>(fm, "MainGrid"), x => ((EnEMMessage)x).Content == "答");
                    Click(fm, "EditTs");
                }),
                On<MessageEditFm>(fm => {
                    Find<TextBox>(fm, "ContentTb").Text = "再答";
                    Click(fm, "OkBtn");
                }),
                On<MessageMngFm>(fm => {
                    // Checked through m2b's query, so the edited reply must already be saved on
                    // the server.
                    Assert.Equal("再答", mine().Content);
                    Select(Find<DataGridView>(fm, "MainGrid"), x => ((EnEMMessage)x).Content == "再答");
                    Click(fm, "DeleteTs");
                    Assert.Null(mine());
                    // A filter of m2b is typed and queried before closing, so reopening the window
                    // can show whether the last criterion is restored.
                    Find<WhereCtlString>(fm, "whereCtlString3").Controls.OfType<TextBox>().Single().Text = "m2b";
                    Find<WhereControlPanel>(fm, "whereControlPanel1").DoQuery();
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "MyMessageMenuItem")),
                On<MessageMngFm>(fm => {
                    // 上次的查询条件回来了
                    Assert.Equal("m2b", Find<WhereCtlString>(fm, "whereCtlString3").Controls.OfType<TextBox>().Single().Text);
                    // Only the question matches the restored filter, because the reply was
                    // deleted.
                    Assert.Equal(1, Find<DataGridView>(fm, "MainGrid").Rows.Count);
                    Click(fm, "ReceiveTs");
                    // 已打开的聊天窗口再次“查看与接受”只是提到前面
                    Click(fm, "ReceiveTs");
                    Assert.Single(Application.OpenForms.OfType<MessageReceiveFm>());
                }),
                On<MessageReceiveFm>(fm => fm.Close()),
                On<MessageMngFm>(fm => fm.Close()),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            // Opening the chat window marks the question as received on the server.
            Assert.True(other.QueryMessage(new WhereList()).Single().IsReceived);
        }

        [Fact]
        public void MessageToTheAdministratorIsReadByTheAdministrator() {
            app.Register("m3");
            app.Register("admin");
            RunMainFm("m3",
                On<MainFm>(fm => ClickMenu(fm, "SendMsgToAdminMenuItem")),
                On<MessageAddFm>(fm => {
                    Find<TextBox>(fm, "ContentTb").Text = "请帮忙";
                    Click(fm, "OkBtn");
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            string read = null;
            // The new-message prompt is expected during admin's login. Answering it opens
            // MessageReceiveFm before the main-form step runs, which is why the steps are in this
            // order.
            var boxes = RunMainFm("admin",
                On<MessageReceiveFm>(fm => {
                    read = fm.Text + "\n" + Content(fm);
                    fm.Close();
                }),
                On<MainFm>(fm => {
                    Assert.False(Field<ToolStripItem>(fm, "SendMsgToAdminMenuItem").Enabled);
                    ClickMenu(fm, "ExitMMItem");
                }));
            // The prompt counts the one message that m3 sent.
            Assert.Equal(new[] { "有 1 条新消息，现在查看？" }, boxes);
            Assert.StartsWith("与 单位m3 m3 聊天\n", read);
            Assert.Contains("请帮忙", read);
        }

        [Fact]
        public void ChatWindowSendsReceivesAndTheHeartbeatBringsNewMessages() {
            var other = LoggedIn("m4b");
            app.Register("m4");
            // Acts for m4b: it stores a message for the logged-in m4, then posts the same window
            // message the heartbeat would, so the client reacts without waiting for a heartbeat.
            Action<string> send = text => {
                other.AddMessage(new EnEMMessage { ReceiverUserId = WinFmApp.ClientBizLogic.LoginInfo.User.AutoId, Content = text });
                // 心跳发现新消息时投递给主窗体的消息
                TorsaRen.Extend.ExWinFm.PostMessage(WSAdapterImpl.MainFmHandle, WSAdapterImpl.WM_OnHasNewMessage, IntPtr.Zero, IntPtr.Zero);
            };
            RunMainFm("m4",
                On<MainFm>(fm => send("一")),
                On<MessageReceiveFm>(fm => {
                    Assert.Contains("一", Content(fm));
                    Find<TextBox>(fm, "ResponseTb").Text = "二";
                    Click(fm, "SendBtn");
                    send("三");
                }),
                On<MessageReceiveFm>(fm => {
                    Assert.Contains("三", Content(fm));
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            var all = other.QueryMessage(new WhereList());
            // Sorting by TimeOfSend checks both that all three messages were stored and that they
            // were stored in the order sent.
            Assert.Equal(new[] { "一", "二", "三" }, all.OrderBy(x => x.TimeOfSend).Select(x => x.Content));
            // 二 is addressed to m4b, whose session never opens a chat, so it alone may stay
            // unreceived. 一 and 三 must be marked received by m4's window.
            Assert.All(all, x => Assert.True(x.IsReceived || x.Content == "二"));
        }

        [Fact]
        public void ModifiedUserInfoIsShown() {
            app.Register("k2");
            string[] shown = null;
            var boxes = RunMainFm("k2",
                On<MainFm>(fm => ClickMenu(fm, "ModifyUserInfoMMItem")),
                On<UserInfoFm>(fm => {
                    Find<TextBox>(fm, "CustomerNameTb").Text = "新单位";
                    Find<TextBox>(fm, "EmployeeNameTb").Text = "李老师";
                    Click(fm, "OkBtn");
                }),
                On<MainFm>(fm => ClickMenu(fm, "UserInfoMMItem")),
                On<UserInfoFm>(fm => {
                    // Only ReadOnly boxes are kept. If the view opened from UserInfoMMItem left a
                    // box editable, the array would shrink and the assertion would fail.
                    shown = new[] { "CustomerNameTb", "EmployeeNameTb" }.Select(x => Find<TextBox>(fm, x)).Where(x => x.ReadOnly).Select(x => x.Text).ToArray();
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            Assert.Equal(new[] { "用户信息已修改" }, boxes);
            Assert.Equal(new[] { "新单位", "李老师" }, shown);
        }

        [Fact]
        public void PasswordChangeRefusesAMismatchAndAWrongOldPasswordThenTheNewOneLogsIn() {
            app.Register("k3");
            // The new password is always q. old is the old-password entry and again is the
            // confirmation, so each call exercises one check.
            Action<ModifyPasswordFm, string, string> fill = (fm, old, again) => {
                Find<TextBox>(fm, "OldPasswordTb").Text = old;
                Find<TextBox>(fm, "NewPasswordTb").Text = "q";
                Find<TextBox>(fm, "NewPassword2Tb").Text = again;
                Click(fm, "OkBtn");
            };
            // The dialog is expected to stay open after each of the first two refusals and to
            // close after the valid third attempt, returning to the main form.
            var boxes = RunMainFm("k3",
                On<MainFm>(fm => ClickMenu(fm, "ModifyPassword")),
                On<ModifyPasswordFm>(fm => fill(fm, "p", "x")),
                On<ModifyPasswordFm>(fm => fill(fm, "x", "q")),
                On<ModifyPasswordFm>(fm => fill(fm, "p", "q")),
                On<MainFm>(fm => ClickMenu(fm, "ReloginMenuItem")),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            // The texts come in order: mismatch, wrong old password, success, then the reconnect
            // confirmation from ReloginMenuItem.
            Assert.Equal(new[] { "两次输入的口令不一致", "修改口令失败，信息：原口令错误", "口令已修改", "重新连接服务器成功" }, boxes);
            // A fresh session against the same service URL checks the server side: p is now
            // refused and q is accepted.
            var biz = new ClientBizLogicImpl(WinFmApp.WSUrl.Url);
            Assert.Null(biz.Login(new ClientAppInfo(), "k3", "p").User);
            Assert.NotNull(biz.Login(new ClientAppInfo(), "k3", "q").User);
        }

        [Fact]
        public void DisplayAndColourSettingsSurviveANewLogin() {
            app.Register("k4");
            RunMainFm("k4",
                On<MainFm>(fm => ClickMenu(fm, "ColorConfigMenuItem")),
                On<ConfigFm_Schedule>(fm => {
                    Assert.Equal("配色", Find<TabControl>(fm, "ConfigTc").SelectedTab.Text);
                    // 如调色板选了黄色
                    Find<Panel>(fm, "FocusedBackColorPnl").BackColor = Color.Yellow;
                    Find<CheckBox>(fm, "UISectionsOrderIsColumnCb").Checked = true;
                    Click(fm, "btnOK");
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            // Clearing the cached style makes the second login load it from the saved settings, so
            // the asserts prove persistence rather than state kept in memory.
            DrawComm.ViewStyle = null;
            RunMainFm("k4", On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            // Colours are compared by ToArgb, because a Color read back from storage does not
            // equal the named Color.Yellow.
            Assert.Equal(Color.Yellow.ToArgb(), DrawComm.ViewStyle.ColorCfg.FocusedBackColor.ToArgb());
            Assert.True(DrawComm.ViewStyle.UICfg.SectionsOrderIsColumn);
        }

        [Fact]
        public void GridResetDropsTheSavedColumnWidthsAtTheNextStart() {
            app.Register("k6");
            // Settings key under which the grid binding is expected to store the message grid's
            // layout, built from the entity type's full name.
            string key = typeof(EnEMMessage).FullName + "_0";
            int width = 0;
            var boxes = RunMainFm("k6",
                On<MainFm>(fm => ClickMenu(fm, "MyMessageMenuItem")),
                On<MessageMngFm>(fm => {
                    var column = Find<DataGridView>(fm, "MainGrid").Columns[0];
                    width = column.Width;
                    // Widening the first column by 40 and closing the form should save the layout;
                    // the next step confirms the entry under GridBind.
                    column.Width = width + 40;
                    fm.Close();
                }),
                On<MainFm>(fm => {
                    Assert.NotNull(WinFmApp.UserConfig.ReadString("GridBind", key, null));
                    ClickMenu(fm, "ViewConfigMMItem");
                }),
                On<ConfigFm_Schedule>(fm => {
                    Click(fm, "ResetGridBtn");
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            Assert.Equal(new[] { "终极排课大部分表格允许通过鼠标右键菜单定制并保存，重置后这些表格将恢复默认状态", "所有表格已重置，清保存课表并重新启动此程序" }, boxes);
            int again = 0;
            // This second run stands for the restart that the confirmation asks for.
            RunMainFm("k6",
                On<MainFm>(fm => ClickMenu(fm, "MyMessageMenuItem")),
                On<MessageMngFm>(fm => {
                    again = Find<DataGridView>(fm, "MainGrid").Columns[0].Width;
                    fm.Close();
                }),
                On<MainFm>(fm => ClickMenu(fm, "ExitMMItem")));
            // The first column is back at its width from before the change, so the saved layout
            // was dropped.
            Assert.Equal(width, again);
        }
    }
}
