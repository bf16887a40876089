/*
 * Tests ClientBizLogicImpl against a WSServer started on a fresh loopback port in each test.
 * LoginAndOpen registers a new account, logs in, creates and opens a solution with one squad,
 * course and teacher and a lesson of two acts, so each test starts with one teacher who has two
 * acts without a time. The tests then read base data through the provider, watch ToSurfaceMessage
 * events, and change, lock, save, cancel or reopen the schedule engine's acts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Stub;
using TorsaRen.PubApp;
using Xunit;

namespace SimpleVC.Tests {
    public class ClientBizLogicTests {
        /// <summary>
        /// Binds port 0 to get a free port and releases it; the same port serves both for starting
        /// a server and as an address with nothing listening.
        /// </summary>
        internal static int FreePort() {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// 注册并登录，建一个方案（一个班、一门课、一位教师，一节两课时的课）并打开
        /// </summary>
        internal static ClientBizLogicImpl LoginAndOpen(int port, out EnVCSolution sln, out EnVCTeacher teacher, string id = null) {
            var biz = new ClientBizLogicImpl("http://127.0.0.1:" + port + "/");
            // Without an id, eight hex digits of a new Guid give each call its own login id.
            id = id ?? "u" + Guid.NewGuid().ToString("N").Substring(0, 8);
            biz.Adapter.UserMng.RegisterNewCustomer(new WSCustomerRegEntity() { CustomerName = "单位" + id, LoginId = id, Password = "p" }, new WSLoginParams());
            Assert.NotNull(biz.Login(new ClientAppInfo(), id, "p").User);
            sln = biz.SolutionMng.AddSolution(new EnVCSolution() { Name = "方案" + id }).Key;
            Assert.True(biz.OpenSolution(sln).Key);
            var squad = biz.BaseDataMng.SquadMng.AddSquad(new EnVCSquad() { SolutionId = sln.AutoId, Name = "一班" }).Key;
            var course = biz.BaseDataMng.CourseMng.AddCourse(new EnVCCourse() { SolutionId = sln.AutoId, Name = "语文" }).Key;
            teacher = biz.BaseDataMng.TeacherMng.AddTeacher(new EnVCTeacher() { SolutionId = sln.AutoId, Name = "张老师" }).Key;
            // LessonActCount 2 gives the teacher two acts; the tests below expect
            // GetEntitySchedule to return two.
            var lesson = new EnVCLesson() { CombinedKind = LessonCombinedKind.Self, Squad1Id = squad.AutoId, Course1Id = course.AutoId, Teacher1Id = teacher.AutoId, LessonActCount = 2 };
            Assert.NotNull(biz.LessonMng.SetSpecialLsn(new List<EnVCLesson> { lesson }, false, false).Key);
            return biz;
        }

        [Fact]
        public void LoginGivesTheUserAndWrongPasswordGivesNone() {
            int port = FreePort();
            using (WSServer.Start(port)) {
                var biz = new ClientBizLogicImpl("http://127.0.0.1:" + port + "/");
                Assert.NotNull(biz.GetServiceInfo().Key);
                biz.Adapter.UserMng.RegisterNewCustomer(new WSCustomerRegEntity() { CustomerName = "一中", LoginId = "a1", Password = "p" }, new WSLoginParams());
                // A wrong password gives no user and leaves LoginInfo null; logging in again as
                // the same user returns the same AutoId.
                Assert.Null(biz.Login(new ClientAppInfo(), "a1", "wrong").User);
                Assert.Null(biz.LoginInfo);
                Assert.NotNull(biz.Login(new ClientAppInfo(), "a1", "p").User);
                Assert.Equal(biz.LoginInfo.User.AutoId, biz.Login(new ClientAppInfo(), "a1", "p").User.AutoId);
            }
            // Once the server is disposed, GetServiceInfo returns a null Key with a non-empty
            // error text instead of throwing.
            var gone = new ClientBizLogicImpl("http://127.0.0.1:" + port + "/").GetServiceInfo();
            Assert.Null(gone.Key);
            Assert.False(string.IsNullOrEmpty(gone.Text));
        }

        [Fact]
        public void OpenSolutionShowsItsBaseDataThroughTheProvider() {
            int port = FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = LoginAndOpen(port, out sln, out teacher);
                // Closing drops the schedule engine; reopening rebuilds it together with the
                // base-data provider.
                biz.CloseSolution();
                Assert.Null(biz.ScheduleEngine);
                Assert.True(biz.OpenSolution(sln).Key);
                var provider = biz.BaseDataMng.BaseDataProvider;
                Assert.Equal("一班", provider.EachSquad().Single().Name);
                Assert.Equal(teacher.AutoId, provider.TryGetTeacher("张老师").AutoId);
                Assert.Equal("语文", provider.ListCourse().Single().Name);
                Assert.Equal(2, biz.ScheduleEngine.GetEntitySchedule(teacher).Count);
            }
        }

        [Fact]
        public void AddedTeacherIsListedAndRaisesBaseDataChanged() {
            int port = FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = LoginAndOpen(port, out sln, out teacher);
                var messages = new List<Message_ToSurface>();
                biz.ToSurfaceMessage += (s, m, d) => messages.Add(m);
                var added = biz.BaseDataMng.TeacherMng.AddTeacher(new EnVCTeacher() { SolutionId = sln.AutoId, Name = "李老师" }).Key;
                Assert.Contains(biz.BaseDataMng.TeacherMng.ListTeacher(), x => x.AutoId == added.AutoId && x.Name == "李老师");
                Assert.Same(added, biz.BaseDataMng.TeacherMng.Get(added.AutoId));
                // Adding one teacher raises exactly one BaseDataChanged message, and Get returns
                // the very instance AddTeacher returned.
                Assert.Equal("BaseDataChanged", string.Join(",", messages));
                // Query with "李" finds exactly one of the two teachers.
                Assert.Single(biz.BaseDataMng.TeacherMng.Query("李"));
            }
        }

        [Fact]
        public void TwoActsOfOneTeacherAtOneTimeAreTeacherClashes() {
            int port = FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = LoginAndOpen(port, out sln, out teacher);
                var acts = biz.ScheduleEngine.GetEntitySchedule(teacher);
                // Both new acts have no time yet, so both are counted as time-void failures.
                Assert.Equal(2, biz.ScheduleEngine.GetFailedActList().TimeIsVoidActList.Count);
                // Both acts get time value 11 and are saved through the adapter; after reopening
                // they clash for the same teacher, neither is void, and FailedActCount is 2, one
                // per act.
                foreach (var act in acts) act.TimeValue = 11;
                Assert.Equal(WSAdapterResultKind.Successful, biz.Adapter.LessonMng.ModifyLessonActStateAndTime(sln, acts.Cast<EnVCLessonAct>().ToList()).Key);
                Assert.True(biz.OpenSolution(sln).Key);
                var failed = biz.ScheduleEngine.GetFailedActList();
                Assert.Equal(2, failed.TchClashActList.Count);
                Assert.Empty(failed.TimeIsVoidActList);
                Assert.Equal(2, failed.FailedActCount);
            }
        }

        [Fact]
        public void LockedActIsStillLockedAfterSaveAndReopen() {
            int port = FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = LoginAndOpen(port, out sln, out teacher);
                var engine = biz.ScheduleEngine;
                var act = engine.GetEntitySchedule(teacher)[0];
                // Locking changes the act in place, so the schedule still returns the same object,
                // and it marks the engine modified until Save.
                engine.LockActs(new List<EnVCLessonActEgn> { act });
                Assert.True(act.IsLocked);
                Assert.Same(act, engine.GetEntitySchedule(teacher)[0]);
                Assert.True(engine.IsModified);
                Assert.Equal(WSAdapterResultKind.Successful, engine.Save().Key);
                Assert.False(engine.IsModified);
                Assert.True(biz.OpenSolution(sln).Key);
                var reopened = biz.ScheduleEngine.GetEntitySchedule(teacher);
                Assert.True(reopened.Single(x => x.AutoId == act.AutoId).IsLocked);
                // Only the locked act is still locked after reopening; its sibling stays unlocked.
                Assert.False(reopened.Single(x => x.AutoId != act.AutoId).IsLocked);
            }
        }

        [Fact]
        public void CancelFreesTheLockedActAndClearsModified() {
            int port = FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = LoginAndOpen(port, out sln, out teacher);
                var messages = new List<Message_ToSurface>();
                biz.ToSurfaceMessage += (s, m, d) => messages.Add(m);
                var engine = biz.ScheduleEngine;
                var act = engine.GetEntitySchedule(teacher)[1];
                engine.LockActs(new List<EnVCLessonActEgn> { act });
                // Cancel frees the locked act and clears IsModified; locking raised
                // ScheduleChanged and ScheduleIsModifiedChanged, and cancelling raised the same
                // pair again.
                engine.Cancel();
                Assert.True(act.IsFree);
                Assert.False(engine.IsModified);
                Assert.Equal("ScheduleChanged,ScheduleIsModifiedChanged,ScheduleChanged,ScheduleIsModifiedChanged", string.Join(",", messages));
            }
        }
    }
}
