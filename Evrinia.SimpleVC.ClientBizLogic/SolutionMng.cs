/*
 * Forwards solution create, read, update and delete calls to the server adapter and keeps the open
 * solution in step when it is the one changed. It also exports schedules. GetScheduleTable builds
 * one row per entity from the engine's activities, with one column per period. The Word export
 * fills the template once per row by replacing MERGEFIELD fields named like a column, then joins
 * the copies with page breaks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.OpenXmlFormats.Wordprocessing;
using NPOI.XWPF.UserModel;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;
using Evrinia.SimpleVC.Drawing;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientBizLogic {
    using System.Linq;

    /// <summary>
    /// 排课方案管理
    /// </summary>
    public class SolutionMng {
        private ClientBizLogicImpl Owner;

        internal SolutionMng(ClientBizLogicImpl owner) {
            Owner = owner;
        }

        public EnVCSolution GetSolution(long id) {
            return Owner.Adapter.SolutionMng.GetSolution(id);
        }

        public IList<EnVCSolution> QuerySolution(WhereList where) {
            return Owner.Adapter.SolutionMng.QuerySolution(where);
        }

        public KeyText<EnVCSolution> AddSolution(EnVCSolution value) {
            return Owner.Adapter.SolutionMng.AddSolution(value);
        }

        /// <summary>
        /// 当前方案另存为，连同未保存的课表
        /// </summary>
        public KeyText<EnVCSolution> SaveAsSolution(string newName) {
            // ListActs supplies the in-memory activities, so unsaved edits go into the clone.
            return Owner.Adapter.SolutionMng.CloneSolution(Owner.NowSolution, newName, Owner.Engine.ListActs());
        }

        /// <summary>
        /// 修改方案属性；是当前方案时界面随之刷新
        /// </summary>
        public KeyText<bool> ModifySolution(EnVCSolution value) {
            var ret = Owner.Adapter.SolutionMng.ModifySolution_Schedule(value);
            // The current solution object is updated in place only after success and only when the
            // ids match.
            if (ret.Key && Owner.NowSolution != null && Owner.NowSolution.AutoId == value.AutoId) {
                value.CopyProperty(Owner.NowSolution);
                Owner.Raise(Message_ToSurface.NowSolutionPropertyChanged);
            }
            return ret;
        }

        /// <summary>
        /// 删除方案；是当前方案时先关闭
        /// </summary>
        public KeyText<bool> DeleteSolution(EnVCSolution value) {
            var ret = Owner.Adapter.SolutionMng.DeleteSolution(value);
            if (ret.Key && Owner.NowSolution != null && Owner.NowSolution.AutoId == value.AutoId)
                Owner.CloseSolution();
            return ret;
        }

        /// <summary>
        /// 修改方案的网上发布（发布状态、公开授课日期、公开名称）；是当前方案时随之更新
        /// </summary>
        public KeyText<bool> ModifySolution_WebPublish(EnVCSolution value) {
            var ret = Owner.Adapter.SolutionMng.ModifySolution_WebPublish(value);
            if (ret.Key && Owner.NowSolution != null && Owner.NowSolution.AutoId == value.AutoId)
                value.CopyProperty(Owner.NowSolution);
            return ret;
        }

        /// <summary>
        /// 课表导出表（表名为 title + "课表"）：每个实体一行，列为 title（实体名称）及方案的各课时（星期一第1节 等，按天内次序），
        /// 格子为该课时的课节，文字按导出的显示设置（DrawComm.ViewStyle.ExportCfg）
        /// </summary>
        public DataTable GetScheduleTable(IEnumerable<IViewEntity> entities, string title) {
            var table = new DataTable(title + "课表");
            table.Columns.Add(title);
            var solution = new VcSolution(Owner.NowSolution);
            var columns = new Dictionary<int, string>();
            // Periods are numbered within each day from 1 in EachTime order; for example, the
            // third time of a day gets a column ending "第3节". Columns are keyed by time value so
            // activities can find their cell.
            foreach (var day in solution.EachTime().GroupBy(x => x.Day))
                foreach (var time in day.Select((x, i) => new { x.Int32Value, Order = i + 1 }))
                    columns.Add(time.Int32Value, table.Columns.Add(VcTime.DayToText(day.Key, solution.RecycleMode) + "第" + time.Order + "节").ColumnName);
            // Falls back to default settings when no display style is set.
            ScheduleViewCfg cfg = DrawComm.ViewStyle == null ? new ScheduleViewCfg() : DrawComm.ViewStyle.GetCfg(DrawComm.ViewStyle.ExportCfg);
            var provider = Owner.BaseDataMng.BaseDataProvider;
            foreach (IViewEntity entity in entities) {
                DataRow row = table.Rows.Add(entity.Name);
                // Activities on times with no column are skipped. Several activities at one time
                // share one cell's text.
                foreach (var acts in Owner.Engine.GetEntitySchedule(entity.SourceEntity).Where(x => columns.ContainsKey(x.TimeValue)).GroupBy(x => x.TimeValue))
                    row[columns[acts.Key]] = ViewEntityBuilder.BuildText(acts.Select(x => new ViewLessonAct(provider, x)).ToList(),
                        entity.SourceEntity.GetType(), cfg, ViewEntityBuilder.SplitText(cfg.SplitOfProperty));
            }
            return table;
        }

        /// <summary>
        /// 使用模版输出班级课表：模版的合并域为 GetScheduleTable 的列名（班级、星期一第1节 等）
        /// </summary>
        public KeyText<bool> ExportSolution_WordSqd(string exportFileName, string templateFileName, HashSet20<long> squadIdSet) {
            var squads = Owner.BaseDataMng.BaseDataProvider.EachSquad().Where(x => squadIdSet.Contains(x.AutoId));
            return ExportSolution_Word(exportFileName, templateFileName, GetScheduleTable(squads, "班级"));
        }

        /// <summary>
        /// 使用模版输出教师课表：模版的合并域为 GetScheduleTable 的列名（教师、星期一第1节 等）
        /// </summary>
        public KeyText<bool> ExportSolution_WordTch(string exportFileName, string templateFileName, HashSet20<long> teacherIdSet) {
            var teachers = Owner.BaseDataMng.TeacherMng.ListTeacher().Where(x => teacherIdSet.Contains(x.AutoId));
            return ExportSolution_Word(exportFileName, templateFileName, GetScheduleTable(teachers, "教师"));
        }

        /// <summary>
        /// Word 邮件合并：表的每一行按模版（OOXML 文档）填一份，各份之间分页，存为 exportFileName。
        /// 读不了的模版（如 .doc）以读取时的错误信息为失败原因
        /// </summary>
        private static KeyText<bool> ExportSolution_Word(string exportFileName, string templateFileName, DataTable table) {
            try {
                // The template is read once, and each row gets a fresh document parsed from the
                // same bytes.
                byte[] template = File.ReadAllBytes(templateFileName);
                XWPFDocument doc = null;
                foreach (DataRow row in table.Rows) {
                    var one = new XWPFDocument(new MemoryStream(template));
                    foreach (CT_P p in Paragraphs(one)) MergeFields(p, row);
                    // The first row's document becomes the base that later rows are appended to.
                    if (doc == null) {
                        doc = one;
                        continue;
                    }
                    CT_Body body = doc.Document.body;
                    // A page-break paragraph separates copies. Items and ItemsElementName are
                    // appended together because they are parallel lists.
                    body.AddNewP().AddNewR().AddNewBr().type = ST_BrType.page;
                    body.Items.AddRange(one.Document.body.Items);
                    body.ItemsElementName.AddRange(one.Document.body.ItemsElementName);
                }
                using (FileStream file = File.Create(exportFileName)) doc.Write(file);
                return new KeyText<bool>(true);
            } catch (Exception ex) {
                return new KeyText<bool>(false, ex.Message);
            }
        }

        /// <summary>
        /// 正文与表格（含嵌套表格）中的段落
        /// </summary>
        private static IEnumerable<CT_P> Paragraphs(IBody body) {
            foreach (IBodyElement e in body.BodyElements) {
                if (e is XWPFParagraph) yield return ((XWPFParagraph)e).GetCTP();
                // Table cells are bodies themselves, so recursion reaches nested tables.
                if (e is XWPFTable)
                    foreach (XWPFTableRow row in ((XWPFTable)e).Rows)
                        foreach (XWPFTableCell cell in row.GetTableCells())
                            foreach (CT_P p in Paragraphs(cell)) yield return p;
            }
        }

        /// <summary>
        /// 段落中的合并域（简单域 fldSimple，或 begin、域代码、separate、结果、end 各为一段的复杂域）换成该行同名列的值，
        /// 沿用域的第一段的格式；值中的换行成为段内换行。不是本表列名的域不动
        /// </summary>
        private static void MergeFields(CT_P p, DataRow row) {
            // Indexed loop because matched items are replaced in place and the loop continues
            // after the inserted run.
            for (int i = 0; i < p.Items.Count; i++) {
                var simple = p.Items[i] as CT_SimpleField;
                string code = simple == null ? null : simple.instr;
                // The new text takes its formatting from the simple field's first run, or from the
                // begin run of a complex field.
                CT_R like = simple == null ? p.Items[i] as CT_R : simple.Items.OfType<CT_R>().FirstOrDefault();
                int end = i;
                // For a complex field, instrText is collected from the runs after begin until the
                // end run. end stops at that run or at the item count.
                if (simple == null && FldChar(p.Items[i]) == ST_FldCharType.begin)
                    for (code = ""; ++end < p.Items.Count && FldChar(p.Items[end]) != ST_FldCharType.end; )
                        code += InstrText(p.Items[end]);
                // Takes a quoted name or the first token without spaces or backslashes. Example:
                // "MERGEFIELD 班级 \* MERGEFORMAT" yields 班级.
                Match field = Regex.Match(code ?? "", @"^\s*MERGEFIELD\s+(?:""([^""]*)""|([^\s\\]+))", RegexOptions.IgnoreCase);
                string name = field.Groups[1].Success ? field.Groups[1].Value : field.Groups[2].Value;
                // A complex field with no end run, a non-merge field, or an unknown column is left
                // as it is.
                if (end == p.Items.Count || !field.Success || !row.Table.Columns.Contains(name)) continue;
                var run = new CT_R() { rPr = like == null ? null : like.rPr };
                // Each line after the first is preceded by a text-wrapping break.
                string[] lines = Convert.ToString(row[name]).Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
                for (int k = 0; k < lines.Length; k++) {
                    if (k > 0) run.AddNewBr().type = ST_BrType.textWrapping;
                    run.AddNewT().Value = lines[k];
                }
                // The whole field, from begin to end or the single simple field, is replaced by
                // one run, with ItemsElementName kept parallel.
                p.Items.RemoveRange(i, end - i + 1);
                p.ItemsElementName.RemoveRange(i, end - i + 1);
                p.Items.Insert(i, run);
                p.ItemsElementName.Insert(i, ParagraphItemsChoiceType.r);
            }
        }

        /// <summary>
        /// 一段文字（CT_R）中的域代码
        /// </summary>
        private static string InstrText(object item) {
            var r = item as CT_R;
            // Picks text items by index through the parallel ItemsElementName list.
            return r == null ? "" : string.Concat(r.Items.Cast<object>().Where((x, k) => r.ItemsElementName[k] == RunItemsChoiceType.instrText).Select(x => ((CT_Text)x).Value));
        }

        /// <summary>
        /// 一段文字（CT_R）中的域字符的种类，没有时 null
        /// </summary>
        private static ST_FldCharType? FldChar(object item) {
            var c = item is CT_R ? ((CT_R)item).Items.OfType<CT_FldChar>().FirstOrDefault() : null;
            return c == null ? (ST_FldCharType?)null : c.fldCharType;
        }
    }
}
