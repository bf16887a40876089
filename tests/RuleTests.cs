/*
 * These tests check time rules. Each test starts its own WSServer on a free port and logs in
 * through ClientBizLogicTests.LoginAndOpen, which hands back an open solution and a teacher. The
 * test sets rules through RuleValueMng on a teacher, a grade or a rule group, then reads the
 * effect back from ScheduleEngine through GetRule and GetFailedActList. Forbid builds the
 * one-period Estop rule list that every test uses, and AddTeacherGroup builds a group with a
 * single member. The server is disposed when its using block ends, so no state is shared between
 * tests.
 */
using System.Collections.Generic;
using System.Linq;
using Evrinia.SimpleVC.ClientBizLogic;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Stub;
using Xunit;

namespace SimpleVC.Tests {
    /// <summary>
    /// 规则：实体与分组的时间规则经服务端保存，排课引擎据此列出违反规则的课节
    /// </summary>
    public class RuleTests {
        /// <summary>
        /// The period that every rule here forbids and that acts are moved into. The second test
        /// compares it with VcTime(12), which must stay unforbidden.
        /// </summary>
        static readonly VcTime Monday1 = new VcTime(11);

        /// <summary>
        /// Builds a rule list with one entry that marks time as Estop. SetEntityRule takes the
        /// whole list, and passing an empty list clears the rules, as the second test shows.
        /// </summary>
        static IList<VcTimeValue<AbsRule>> Forbid(VcTime time) {
            return new List<VcTimeValue<AbsRule>> { new VcTimeValue<AbsRule>() { Time = time, Value = AbsRule.Estop } };
        }

        /// <summary>
        /// Creates a group whose MemberTypeName is the teacher type name, then makes member its
        /// only member. Both results are asserted, so a failed setup stops the test here and not in
        /// a later, less clear assertion.
        /// </summary>
        static EnVCRuleGroup AddTeacherGroup(ClientBizLogicImpl biz, EnVCSolution sln, EnVCTeacher member) {
            var group = biz.RuleGroupMng.AddGroup(new EnVCRuleGroup() { SolutionId = sln.AutoId, Name = "语文组", MemberTypeName = typeof(EnVCTeacher).Name }).Key;
            Assert.True(biz.RuleGroupMng.SetMembers(group, new List<EnVCRuleGroupMember> { new EnVCRuleGroupMember() { MemberId = member.AutoId } }).Key);
            return group;
        }

        [Fact]
        public void TeachersForbiddenPeriodSurvivesReopen() {
            // Picks an unused port so that each test's server does not collide with another's.
            int port = ClientBizLogicTests.FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                // Gives back a logged-in client with sln open and a teacher that has scheduled
                // acts. Later tests index these acts as [0] and [1].
                var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
                Assert.True(biz.RuleValueMng.SetEntityRule(teacher, Forbid(Monday1)).Key);
                // Closing and reopening makes the client load the rules again, so the assertions
                // below see what was stored and not what is left in memory.
                biz.CloseSolution();
                Assert.True(biz.OpenSolution(sln).Key);
                // Single also checks that exactly one rule was saved, with no duplicate.
                var rule = biz.RuleValueMng.GetEntityRule(teacher).Single();
                Assert.Equal(Monday1, rule.Time);
                Assert.Equal(AbsRule.Estop, rule.Value);
            }
        }

        [Fact]
        public void ActInAForbiddenPeriodIsEstopUntilTheRuleIsCleared() {
            int port = ClientBizLogicTests.FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
                var engine = biz.ScheduleEngine;
                // Setting TimeValue directly puts the act at Monday1 without MoveAct. The
                // failed-act list is then computed from the act's current time.
                var act = engine.GetEntitySchedule(teacher)[0];
                act.TimeValue = Monday1.Int32Value;
                // Before any rule exists, an act in this period is not a failure.
                Assert.Empty(engine.GetFailedActList().EstopActList);
                biz.RuleValueMng.SetEntityRule(teacher, Forbid(Monday1));
                // No refresh call is made. The list already reflects the new rule, and Same
                // requires the very instance taken above.
                Assert.Same(act, engine.GetFailedActList().EstopActList.Single());
                Assert.Equal(AbsRule.Estop, engine.GetRule(act.Lesson, Monday1));
                // The rule covers only the listed period, so the next period stays Empty.
                Assert.Equal(AbsRule.Empty, engine.GetRule(act.Lesson, new VcTime(12)));
                // An empty list removes the forbidden period, so the act is no longer listed.
                biz.RuleValueMng.SetEntityRule(teacher, new List<VcTimeValue<AbsRule>>());
                Assert.Empty(engine.GetFailedActList().EstopActList);
            }
        }

        [Fact]
        public void GradesForbiddenPeriodBindsTheLessonsOfItsSquads() {
            int port = ClientBizLogicTests.FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
                // The Key of the result is the added grade, whose AutoId links the squad to it
                // below.
                var grade = biz.BaseDataMng.GradeMng.AddGrade(new EnVCGrade() { SolutionId = sln.AutoId, Name = "高一" }).Key;
                // Single relies on the solution from LoginAndOpen holding exactly one squad.
                var squad = biz.BaseDataMng.SquadMng.ListSquad().Single();
                squad.GradeId = grade.AutoId;
                // The squad must be saved with its GradeId before the grade's rule can reach its
                // lessons.
                Assert.True(biz.BaseDataMng.SquadMng.ModifySquad(squad).Key);
                Assert.True(biz.RuleValueMng.SetEntityRule(grade, Forbid(Monday1)).Key);
                // The rule is set on the grade, yet the lesson of the squad's first act reports
                // Estop at Monday1.
                Assert.Equal(AbsRule.Estop, biz.ScheduleEngine.GetRule(biz.ScheduleEngine.GetEntitySchedule(squad)[0].Lesson, Monday1));
            }
        }

        [Fact]
        public void GroupWithMembersIsListedByListGroupAndListMember() {
            int port = ClientBizLogicTests.FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
                var group = AddTeacherGroup(biz, sln, teacher);
                // Opening the solution again reloads the engine, so ListGroup sees the group that
                // was added through RuleGroupMng.
                Assert.True(biz.OpenSolution(sln).Key);
                var listed = biz.ScheduleEngine.ListGroup().Single(x => x.Name == "语文组");
                // The type text is derived from the group's MemberTypeName, which is the teacher
                // type.
                Assert.Equal("教师", listed.TheTypeText);
                Assert.Equal(teacher.AutoId, biz.ScheduleEngine.ListMember(listed).Single().SourceEntity.AutoId);
                // The modify call is given a new object that carries the existing AutoId and a new
                // name.
                Assert.True(biz.RuleGroupMng.ModifyGroup(new EnVCRuleGroup() { AutoId = group.AutoId, SolutionId = sln.AutoId, Name = "文科组", MemberTypeName = group.MemberTypeName }).Key);
                Assert.Contains(biz.ScheduleEngine.ListGroup(), x => x.Name == "文科组");
                Assert.True(biz.RuleGroupMng.RemoveGroup(group).Key);
                // Once removed, the group is no longer listed for the teacher type.
                Assert.Empty(biz.RuleGroupMng.ListGroup(typeof(EnVCTeacher)));
            }
        }

        [Fact]
        public void RuleOnAGroupAppliesToItsMembers() {
            int port = ClientBizLogicTests.FreePort();
            using (WSServer.Start(port)) {
                EnVCSolution sln;
                EnVCTeacher teacher;
                var biz = ClientBizLogicTests.LoginAndOpen(port, out sln, out teacher);
                var group = AddTeacherGroup(biz, sln, teacher);
                Assert.True(biz.RuleValueMng.SetEntityRule(group, Forbid(Monday1)).Key);
                var act = biz.ScheduleEngine.GetEntitySchedule(teacher)[0];
                act.TimeValue = Monday1.Int32Value;
                // The group's rule is reported for the member teacher itself, not only for its
                // lessons.
                Assert.Equal(AbsRule.Estop, biz.ScheduleEngine.GetRule(teacher, Monday1));
                Assert.Same(act, biz.ScheduleEngine.GetFailedActList().EstopActList.Single());
                // Emptying the member list detaches the teacher, and the failure goes away with no
                // change to the rule.
                Assert.True(biz.RuleGroupMng.SetMembers(group, new List<EnVCRuleGroupMember>()).Key);
                Assert.Empty(biz.ScheduleEngine.GetFailedActList().EstopActList);
            }
        }
    }
}
