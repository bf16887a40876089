/*
 * Exercises the shared framework helpers one at a time: matching objects against where-lists and
 * rebuilding a list from its string form, writing INI settings through one config object and
 * reading them back through a buffered second one, GZip object serialization, proxy-to-model
 * conversion, and grid binding on a live WinForms DataGridView. Each test builds its own inputs
 * and shares no state with the others. The INI test owns a uniquely named temp file and deletes it
 * in finally. The nested entity types supply the data on both sides of these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.GridBind;
using TorsaRen.Framework.GridBind.WinForm;
using TorsaRen.Framework.WSModelConvert;
using Xunit;

namespace SimpleVC.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Serialized by the GZip test and bound by the grid test. Only Name and AutoId carry
        /// GridBindColumn, and their Sequence values put AutoId (1) ahead of Name (2) even though
        /// Name is declared first.
        /// </summary>
        [Serializable]
        public class Entity
        {
            [GridBindColumn(Title = "名称", Sequence = 2)]
            public string Name { get; set; }
            [GridBindColumn(Title = "编号", Sequence = 1)]
            public long AutoId { get; set; }
            public bool IsReceived { get; set; }
            public long SenderUserId { get; set; }
            public long ReceiverUserId { get; set; }
        }

        /// <summary>
        /// Shares only Name and AutoId with Entity; the conversion test checks that Name survives
        /// the trip in both directions.
        /// </summary>
        public class ProxyEntity
        {
            public string Name { get; set; }
            public long AutoId { get; set; }
        }

        /// <summary>
        /// Proxy form of KeyText&lt;bool&gt;, with a plain bool key.
        /// </summary>
        public class ProxyKeyText
        {
            public bool Key { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// Proxy form whose key is an array of ProxyEntity, which the converter has to turn into an
        /// IList&lt;Entity&gt;.
        /// </summary>
        public class ProxyKeyTextOfList
        {
            public ProxyEntity[] Key { get; set; }
            public string Text { get; set; }
        }

        [Fact]
        public void WhereListSelectsByEveryNode_AndSurvivesTheWireString()
        {
            // A match needs all three nodes to hold: IsReceived is false, 7 appears in either
            // SenderUserId or ReceiverUserId, and Name equals a value containing & and =, which
            // the string round trip below has to keep intact.
            var where = new WhereList();
            where.Add(new WhereNodeBoolean("IsReceived", false));
            where.Add(new WhereNodeIntMultiattribute("SenderUserId, ReceiverUserId", 7));
            where.Add(new WhereNodeString("Name", "a&b=c"));
            // Matches through ReceiverUserId alone, since SenderUserId stays 0 and IsReceived
            // defaults to false.
            var hit = new Entity { Name = "a&b=c", ReceiverUserId = 7 };
            Assert.True(where.IsMatch(hit));
            // Only IsReceived differs here, so a single failing node is enough to reject.
            Assert.False(where.IsMatch(new Entity { Name = "a&b=c", ReceiverUserId = 7, IsReceived = true }));
            // Neither 8 nor 9 equals 7, so the multi-attribute node rejects this entity.
            Assert.False(where.IsMatch(new Entity { Name = "a&b=c", SenderUserId = 8, ReceiverUserId = 9 }));

            // Converts the list to its string form and parses it back; the copy must keep all
            // three nodes and match the same way.
            var back = WhereListApply.StringToList(WhereListApply.ListToString(where));
            Assert.Equal(3, back.Count);
            Assert.True(back.IsMatch(hit));
            // ReceiverUserId still matches but the name does not, which shows that the parsed
            // string node is still enforced.
            Assert.False(back.IsMatch(new Entity { Name = "x", ReceiverUserId = 7 }));
        }

        [Fact]
        public void IniConfigWritesAndReadsBackThroughTheFile()
        {
            // A unique name in the temp directory keeps runs from sharing settings; the file does
            // not exist yet, so the first read returns the default.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".ini");
            try
            {
                IConfig cfg = new IniConfigImpl(file);
                Assert.Equal("def", cfg.ReadString("AppConfig", "LastLoginId", "def"));
                // The fourth argument is a comment, and the file check at the end expects it to be
                // written as a line starting with ';'.
                cfg.WriteString("AppConfig", "LastLoginId", "admin", "最后登录");
                // The value holds an embedded newline, and it must read back unchanged.
                cfg.WriteString("AppConfig", "VCWSUrl", "http://h/a\nb");
                cfg.WriteBoolean("SolutionNameInputFm", "OpenIt", false, null);
                cfg.WriteInt64("AppConfig", "LastSlnId", 42);

                // A new IniConfigImpl, wrapped in ConfigBuf, reads everything back from the file,
                // so the values must have been written out rather than kept by the first object.
                IConfig again = new ConfigBuf(new IniConfigImpl(file));
                Assert.Equal("admin", again.ReadString("AppConfig", "LastLoginId", null));
                Assert.Equal("http://h/a\nb", again.ReadString("AppConfig", "VCWSUrl", null));
                // The default passed here is true, so a false result can only come from the stored
                // value.
                Assert.False(again.ReadBoolean("SolutionNameInputFm", "OpenIt", true));
                Assert.Equal(42, again.ReadInt64("AppConfig", "LastSlnId", 0));
                Assert.Contains("; 最后登录", File.ReadAllText(file));
            }
            finally
            {
                // Runs even when an assertion fails, so the temp file is removed either way.
                File.Delete(file);
            }
        }

        [Fact]
        public void ExGZipRoundTripsAList()
        {
            var list = new List<Entity> { new Entity { Name = "一", AutoId = 1 }, new Entity { Name = "二", AutoId = 2 } };
            // Serializes and then deserializes the list; the cast expects the same list type back,
            // with order kept, so index 1 is still 二.
            var back = ExGZip.DeserializeObject(ExGZip.SerializerObject(list)) as IList<Entity>;
            Assert.Equal(2, back.Count);
            Assert.Equal("二", back[1].Name);
        }

        [Fact]
        public void ModelConverterCopiesKeyTextsArraysAndEnums()
        {
            IWSModelConverter c = new WSModelConverterImpl();
            // Both the bool key and the text are copied onto the generic KeyText.
            var kt = c.Convert<ProxyKeyText, KeyText<bool>>(new ProxyKeyText { Key = true, Text = "ok" });
            Assert.True(kt.Key);
            Assert.Equal("ok", kt.Text);

            // The proxy's ProxyEntity array has to become an IList<Entity>, converted element by
            // element.
            var ktList = c.Convert<ProxyKeyTextOfList, KeyText<IList<Entity>>>(
                new ProxyKeyTextOfList { Key = new[] { new ProxyEntity { Name = "甲", AutoId = 5 } } });
            Assert.Equal(5, ktList.Key[0].AutoId);

            // ToArray maps Entity items to a ProxyEntity[] and ToList maps them back; Name
            // survives both steps.
            var arr = c.ToArray<Entity, ProxyEntity>(new List<Entity> { new Entity { Name = "乙", AutoId = 6 } });
            Assert.Equal("乙", arr[0].Name);
            Assert.Equal("乙", c.ToList<ProxyEntity, Entity>(arr)[0].Name);
            // A null source converts to null rather than to an empty object.
            Assert.Null(c.Convert<ProxyEntity, Entity>(null));
            // Forms.Day counts from Monday and DayOfWeek counts from Sunday, so Friday has a
            // different numeric value in each; the expected result shows the mapping goes by
            // member name.
            Assert.Equal(DayOfWeek.Friday, c.ConvertEnum<System.Windows.Forms.Day, DayOfWeek>(Day.Friday));
        }

        [Fact]
        public void GridViewBindShowsTheTitledColumnsAndReportsCurrent()
        {
            // The form is shown so the grid has a live handle while binding; disposing the form
            // also disposes the grid.
            using (var form = new Form())
            {
                // Turning off the new-row placeholder makes Rows.Count count only the bound items.
                var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
                form.Controls.Add(grid);
                form.Show();
                IGridViewBind<Entity> bind = new GridViewBind<Entity>(grid, null, null);
                var b = new Entity { Name = "b", AutoId = 2 };
                bind.Binding(new List<Entity> { new Entity { Name = "a", AutoId = 1 }, b }, "列表");

                // The first two columns follow Sequence order: 编号 (AutoId, 1) comes before 名称
                // (Name, 2).
                Assert.Equal(new[] { "编号", "名称" }, new[] { grid.Columns[0].HeaderText, grid.Columns[1].HeaderText });
                Assert.Equal(2, grid.Rows.Count);
                // Setting Current to a bound item makes it the reported current item.
                bind.Current = b;
                Assert.Same(b, bind.Current);
                var c = new Entity { Name = "c", AutoId = 3 };
                // c was never in the bound list, yet the test expects Current to return it while
                // DataSource still holds two items.
                bind.Current = c;
                Assert.Same(c, bind.Current);
                Assert.Equal(2, bind.DataSource.Count);
                // The test expects removing c to leave a single item, even though c was never
                // passed to Binding.
                bind.Remove(new List<Entity> { c });
                Assert.Single(bind.DataSource);
            }
        }
    }
}
