/*
 * Tests the business-log example and the role-group lookup against in-memory dictionary and log
 * stores. MemoryDac and MemoryAppender keep their rows in plain lists, so the first test can seed
 * dictionary rows, run BizStrutsExample.Run and read back the logs that the same appender
 * received. The second test checks how role-group attributes on the Rights class, its fields and
 * its nested class resolve through AuthorityTreeRoleGroupMng.
 */
using System.Collections.Generic;
using TorsaRen.BizStruts.AuthorityTreeRoleGroup;
using TorsaRen.BizStruts.BizDict;
using TorsaRen.BizStruts.BizLog;
using TorsaRen.BizStruts.Example;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;
using Xunit;

namespace SimpleVC.Tests
{
    public class BizStrutsTests
    {
        class MemoryDac : IBizDictDac
        {
            public List<EnBizDict> Items = new List<EnBizDict>();
            public EnBizDict AddBizDict(EnBizDict value) { Items.Add(value); return value; }
            public void DeleteBizDict(EnBizDict value) { Items.Remove(value); }
            public void ModifyBizDict(EnBizDict value) { }
            /// <summary>
            /// Filters with where.IsMatch and always sorts by Sequence, ignoring the order
            /// argument; with the two "A" rows seeded below, the Sequence 1 row (AutoId 9) comes
            /// ahead of the Sequence 2 row (AutoId 8).
            /// </summary>
            public IList<EnBizDict> QueryBizDict(WhereList where, IList<OrderNode> order)
            {
                return SGLinq.ToList(SGLinq.OrderBy(SGLinq.Where(Items, where.IsMatch), x => x.Sequence));
            }
        }

        class MemoryAppender : IBizLogAppender
        {
            public List<EnBizLog> Logs = new List<EnBizLog>();
            public void WriteLog(EnBizLog log) { Logs.Add(log); }
            /// <summary>
            /// Matches logs with the same WhereList.IsMatch predicate that the dictionary query
            /// uses.
            /// </summary>
            public IList<EnBizLog> QueryLog(WhereList where) { return SGLinq.ToList(SGLinq.Where(Logs, where.IsMatch)); }
            public void DeleteLog(IList<EnBizLog> values) { foreach (var v in values) Logs.Remove(v); }
        }

        [Fact]
        public void ExampleLogsTheDictItemAndFindsTheLogAgain()
        {
            var dac = new MemoryDac();
            // Both rows share kind and key and differ only in Sequence; the assertions expect the
            // log to carry the Sequence 1 row's id and value.
            dac.AddBizDict(new EnBizDict { AutoId = 9, Kind = "ExampleKind", KeyString = "A", ValueString = "甲", Sequence = 1 });
            dac.AddBizDict(new EnBizDict { AutoId = 8, Kind = "ExampleKind", KeyString = "A", ValueString = "旧", Sequence = 2 });
            var appender = new MemoryAppender();

            var logs = BizStrutsExample.Run(dac, appender, null, "ExampleKind", "A");

            var log = Assert.Single(logs);
            Assert.Equal("9", log.BizDataId);
            Assert.Equal("查看字典项", log.BizEventName);
            Assert.Equal("甲", log.BizEventContent);
            // A key with no dictionary row produces no log at all.
            Assert.Empty(BizStrutsExample.Run(dac, appender, null, "ExampleKind", "B"));

            // 未保存的对象 Id 为空，照样记日志并查回
            var logMng = new BizLogMngImpl<BizStrutsExample.Events>(appender, "t", "KeyString");
            var unsaved = new EnBizDict();
            logMng.WriteLog(null, BizStrutsExample.Events.Dict.View, unsaved);
            Assert.Null(Assert.Single(logMng.QueryBizLog_BizData(unsaved)).BizDataId);
        }

        /// <summary>
        /// Admin is set on the class, Teacher only on Own, and nothing on Sub or Deep.
        /// </summary>
        [RoleGroup("Admin")]
        public class Rights
        {
            public const int Open = 1;
            [RoleGroup("Teacher")]
            public const int Own = 2;
            public class Sub
            {
                public const int Deep = 3;
            }
        }

        [Fact]
        public void FieldsAndNestedClassesKeepTheirEnclosingClassesRoleGroups()
        {
            // Open has no attribute of its own, so only the class's Admin applies.
            Assert.True(AuthorityTreeRoleGroupMng<Rights>.HasRoleGroup(Rights.Open, "Admin"));
            Assert.False(AuthorityTreeRoleGroupMng<Rights>.HasRoleGroup(Rights.Open, "Teacher"));
            Assert.True(AuthorityTreeRoleGroupMng<Rights>.HasRoleGroup(Rights.Own, "Teacher"));
            // Deep sits in Sub, which has no attribute, so it reaches Admin from the outer Rights
            // but not Teacher, which belongs to Own alone.
            Assert.False(AuthorityTreeRoleGroupMng<Rights>.HasRoleGroup(Rights.Sub.Deep, "Teacher"));
            Assert.True(AuthorityTreeRoleGroupMng<Rights>.HasRoleGroup(Rights.Sub.Deep, "Admin"));
        }
    }
}
