/*
 * Turns a rule group's stored member records into view entities for display, and runs a picker
 * dialog so the user can choose a new member set. Both methods branch on the group's
 * MemberTypeName, comparing it with the short type name of squad, course, teacher, classroom or
 * lesson. Lessons are looked up through the lesson provider, and the other kinds come from the
 * base data provider. A list returned by GetViewMembers has the type SelectViewMembers takes as
 * oldValues, so it can be passed back to open the picker with the current members preselected.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.ClientApp.BaseDataSelect;

namespace Evrinia.SimpleVC.ClientApp.RuleMng
{
    public static class GroupMngCommon
    {
        /// <summary>
        /// Each stored member id is looked up afresh. An id whose entity is not found (TryGet
        /// returns null) is dropped, so the result can be shorter than the member list. If
        /// MemberTypeName matches none of the five names, every member is skipped and an empty list
        /// is returned.
        /// </summary>
        public static IList<IViewEntity> GetViewMembers(EnVCRuleGroup group)
        {
            List<IViewEntity> members = new List<IViewEntity>();
            var mbs = WinFmApp.ClientBizLogic.RuleGroupMng.GetMembers(group);
            var pdr = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            var pdl = WinFmApp.ClientBizLogic.LessonMng.LessonProvider;
            foreach (var member in mbs)
            {
                // Type.Name is the bare class name without its namespace, so MemberTypeName must
                // hold only that short form to match.
                if (group.MemberTypeName == typeof(EnVCSquad).Name)
                {
                    EnVCSquad sq = pdr.TryGetSquad(member.MemberId);
                    if(sq!=null)
                        members.Add(ViewEntityBuilder.GetViewEntity(pdr, sq)); 
                }
                else if (group.MemberTypeName == typeof(EnVCCourse).Name)
                {
                    EnVCCourse co = pdr.TryGetCourse(member.MemberId);
                    if(co!=null)
                        members.Add(ViewEntityBuilder.GetViewEntity(pdr, co));
                }
                else if (group.MemberTypeName == typeof(EnVCTeacher).Name)
                {
                    EnVCTeacher te = pdr.TryGetTeacher(member.MemberId);
                    if(te!=null)
                        members.Add(ViewEntityBuilder.GetViewEntity(pdr, te));
                }
                else if (group.MemberTypeName == typeof(EnVCClassroom).Name)
                {
                    EnVCClassroom cr = pdr.TryGetClassroom(member.MemberId);
                    if(cr!=null)
                        members.Add(ViewEntityBuilder.GetViewEntity(pdr, cr));
                }
                else if (group.MemberTypeName == typeof(EnVCLesson).Name)
                {
                    // The lesson lookup uses the lesson provider, but the view entity is still
                    // built with the base data provider, as for the other kinds.
                    EnVCLesson ls = pdl.TryGetLesson(member.MemberId);
                    if(ls!=null)
                        members.Add(ViewEntityBuilder.GetViewEntity(pdr, ls));
                }
            }            
            return members;
        }

        /// <summary>
        /// Returns null when the user cancels a dialog or when MemberTypeName is none of the five
        /// handled names. Otherwise it returns the confirmed selection, which may be empty, so
        /// callers must tell null apart from an empty list.
        /// </summary>
        public static IList<IViewEntity> SelectViewMembers(EnVCRuleGroup group, IList<IViewEntity> oldValues)
        {
            var pdr = WinFmApp.ClientBizLogic.BaseDataMng.BaseDataProvider;
            List<IViewEntity> nv = new List<IViewEntity>();
            if (group.MemberTypeName == typeof(EnVCSquad).Name)
            {
                List<EnVCSquad> preselected = new List<EnVCSquad>();
                if (oldValues != null)
                {
                    foreach (var v in oldValues)
                    {
                        // Only the AutoId from the old view entity's source is copied into a new
                        // bare entity; no other field is filled before it goes to the picker.
                        preselected.Add(new EnVCSquad() { AutoId = v.SourceEntity.AutoId });
                    }
                }

                var sr = BaseDataSelectCommon.SelectSquads("选择组成员", preselected, 0);
                // A null result from the selector is passed straight back as null. No partial list
                // is returned.
                if (sr == null) return null;
                foreach (var r in sr)
                    nv.Add(ViewEntityBuilder.GetViewEntity(pdr, r));
            }
            else if (group.MemberTypeName == typeof(EnVCCourse).Name)
            {
                List<EnVCCourse> preselected = new List<EnVCCourse>();
                if (oldValues != null)
                {
                    foreach (var v in oldValues)
                    {
                        preselected.Add(new EnVCCourse() { AutoId = v.SourceEntity.AutoId });
                    }
                }

                var sr = BaseDataSelectCommon.SelectCourses("选择组成员", preselected, false, 0);
                if (sr == null) return null;
                foreach (var r in sr)
                    nv.Add(ViewEntityBuilder.GetViewEntity(pdr, r));
            }
            else if (group.MemberTypeName == typeof(EnVCTeacher).Name)
            {
                List<EnVCTeacher> preselected = new List<EnVCTeacher>();
                if (oldValues != null)
                {
                    foreach (var v in oldValues)
                    {
                        preselected.Add(new EnVCTeacher() { AutoId = v.SourceEntity.AutoId });
                    }
                }

                // Unlike the other selectors, the teacher selector takes an extra second argument,
                // given here as null.
                var sr = BaseDataSelectCommon.SelectTeaches("选择组成员", null,preselected, 0);
                if (sr == null) return null;
                foreach (var r in sr)
                    nv.Add(ViewEntityBuilder.GetViewEntity(pdr, r));
            }
            else if (group.MemberTypeName == typeof(EnVCClassroom).Name)
            {
                List<EnVCClassroom> preselected = new List<EnVCClassroom>();
                if (oldValues != null)
                {
                    foreach (var v in oldValues)
                    {
                        preselected.Add(new EnVCClassroom() { AutoId = v.SourceEntity.AutoId });
                    }
                }

                var sr = BaseDataSelectCommon.SelectClassroomes("选择组成员", preselected, 0);
                if (sr == null) return null;
                foreach (var r in sr)
                    nv.Add(ViewEntityBuilder.GetViewEntity(pdr, r));
            }
            else if (group.MemberTypeName == typeof(EnVCLesson).Name)
            {
                SpecialLsnMultiSltFm fm = new SpecialLsnMultiSltFm();
                fm.Text = "选择组成员";
                List<ViewLesson> preselected = new List<ViewLesson>();
                if (oldValues != null)
                {
                    foreach (var v in oldValues)
                    {
                        // Lessons are preselected as full ViewLesson wrappers built from the
                        // source entity, not from an AutoId-only entity as with the other kinds.
                        preselected.Add(new ViewLesson(pdr, v.SourceEntity as EnVCLesson));
                    }
                }

                fm.Values = preselected;

                // Any result other than OK is treated as a cancel and returns null. The dialog is
                // disposed either way; Values is set as it closes.
                DialogResult result = fm.ShowDialog();
                fm.Dispose();
                if (result == DialogResult.OK)
                {
                    // Each lesson left in Values is converted back through ViewEntityBuilder, the
                    // same route the other kinds take.
                    foreach (var r in fm.Values)
                        nv.Add(ViewEntityBuilder.GetViewEntity(pdr, r));
                }
                else return null;
            }
            else return null;
            // If the user confirmed with nothing selected, this is an empty list, not null.
            return nv;
        }
    }
}
