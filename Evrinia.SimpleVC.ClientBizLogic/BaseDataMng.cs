/*
 * Gives the client one generic manager per kind of base data. Each subclass supplies a selector
 * for its list inside the current BaseDataProvider, a selector for the names to search, and three
 * server calls. Add, modify and remove call the server first, and only on success change the local
 * list and raise BaseDataChanged through the owner. Get, List and Query read only the local list,
 * which is looked up again on every access.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Extend;
using Evrinia.SimpleVC.Model;
using Evrinia.SimpleVC.ClientBizLogic.ClientData;

namespace Evrinia.SimpleVC.ClientBizLogic {
    using System.Linq;

    /// <summary>
    /// 基础数据管理：增删改经服务端，成功后同步本地副本并通知界面
    /// </summary>
    public class BaseDataMng {
        /// <summary>
        /// Each subclass constructor binds its server calls from owner.Adapter.BaseData at this
        /// point, so Adapter must already be set, and later replacements of it are not seen.
        /// </summary>
        internal BaseDataMng(ClientBizLogicImpl owner) {
            GradeMng = new GradeMng(owner);
            SquadMng = new SquadMng(owner);
            CourseMng = new CourseMng(owner);
            TeacherMng = new TeacherMng(owner);
            ClassroomMng = new ClassroomMng(owner);
        }

        /// <summary>
        /// 当前方案的基础数据，未打开方案时为 null
        /// </summary>
        public IDataProviderBaseData BaseDataProvider { get; internal set; }

        public GradeMng GradeMng { get; private set; }
        public SquadMng SquadMng { get; private set; }
        public CourseMng CourseMng { get; private set; }
        public TeacherMng TeacherMng { get; private set; }
        public ClassroomMng ClassroomMng { get; private set; }
    }

    /// <summary>
    /// 一类基础数据的管理
    /// </summary>
    public abstract class BaseEntityMng<T> where T : class, ISlnEntity {
        /// <summary>
        /// Set once by the constructor; Items and Names are supplied per type by the subclasses.
        /// </summary>
        private ClientBizLogicImpl Owner;
        private Func<BaseDataProvider, List<T>> Items;
        private Func<T, string[]> Names;
        private Func<T, KeyText<T>> WsAdd;
        private Func<T, KeyText<bool>> WsModify, WsRemove;

        internal BaseEntityMng(ClientBizLogicImpl owner, Func<BaseDataProvider, List<T>> items, Func<T, string[]> names,
            Func<T, KeyText<T>> add, Func<T, KeyText<bool>> modify, Func<T, KeyText<bool>> remove) {
            Owner = owner;
            Items = items;
            Names = names;
            WsAdd = add;
            WsModify = modify;
            WsRemove = remove;
        }

        private List<T> Local {
            // Re-read on each access, so the managers follow whichever provider BaseDataProvider
            // holds now; the cast expects that provider to be a BaseDataProvider.
            get { return Items((BaseDataProvider)Owner.BaseDataMng.BaseDataProvider); }
        }

        public T Get(long id) {
            // Returns null when no local item has that id.
            return Local.FirstOrDefault(x => x.AutoId == id);
        }

        protected IList<T> List() {
            // A new list, so callers can add or remove entries without changing the local one; the
            // entries themselves are shared.
            return Local.ToList();
        }

        /// <summary>
        /// 名称或简称含 name 的（name 为空时全部）
        /// </summary>
        public IList<T> Query(string name) {
            // Example: for squads the names are Name and ShortName, so Query("1") matches a squad
            // whose short name contains "1" even if its name does not. Null names are skipped, and
            // the match is ordinal and case-sensitive.
            return Local.Where(x => string.IsNullOrEmpty(name) || Names(x).Any(n => n != null && n.Contains(name))).ToList();
        }

        protected KeyText<T> Add(T value) {
            var ret = WsAdd(value);
            // A null Key means the server refused; on success the entity the server returned, not
            // value, is added.
            if (ret.Key != null) {
                Local.Add(ret.Key);
                Owner.Raise(Message_ToSurface.BaseDataChanged);
            }
            return ret;
        }

        protected KeyText<bool> Modify(T value) {
            var ret = WsModify(value);
            if (ret.Key) {
                // Matched by AutoId and replaced by the passed object itself. When the id is not
                // found locally nothing is replaced, yet BaseDataChanged is still raised.
                int i = Local.FindIndex(x => x.AutoId == value.AutoId);
                if (i >= 0) Local[i] = value;
                Owner.Raise(Message_ToSurface.BaseDataChanged);
            }
            return ret;
        }

        protected KeyText<bool> Remove(T value) {
            var ret = WsRemove(value);
            if (ret.Key) {
                // Removes every local entry with that AutoId, so duplicates go too.
                Local.RemoveAll(x => x.AutoId == value.AutoId);
                Owner.Raise(Message_ToSurface.BaseDataChanged);
            }
            return ret;
        }
    }

    public class GradeMng : BaseEntityMng<EnVCGrade> {
        /// <summary>
        /// Grades and classrooms are searched by Name only; squads, courses and teachers are also
        /// searched by ShortName.
        /// </summary>
        internal GradeMng(ClientBizLogicImpl o)
            : base(o, p => p.Grades, x => new[] { x.Name }, o.Adapter.BaseData.AddGrade, o.Adapter.BaseData.ModifyGrade, o.Adapter.BaseData.RemoveGrade) {
        }
        /// <summary>
        /// The public wrappers expose the protected base members under type-specific names.
        /// </summary>
        public IList<EnVCGrade> ListGrade() { return List(); }
        public KeyText<EnVCGrade> AddGrade(EnVCGrade value) { return Add(value); }
        public KeyText<bool> ModifyGrade(EnVCGrade value) { return Modify(value); }
        public KeyText<bool> RemoveGrade(EnVCGrade value) { return Remove(value); }
    }

    public class SquadMng : BaseEntityMng<EnVCSquad> {
        internal SquadMng(ClientBizLogicImpl o)
            : base(o, p => p.Squads, x => new[] { x.Name, x.ShortName }, o.Adapter.BaseData.AddSquad, o.Adapter.BaseData.ModifySquad, o.Adapter.BaseData.RemoveSquad) {
        }
        public IList<EnVCSquad> ListSquad() { return List(); }
        public KeyText<EnVCSquad> AddSquad(EnVCSquad value) { return Add(value); }
        public KeyText<bool> ModifySquad(EnVCSquad value) { return Modify(value); }
        public KeyText<bool> RemoveSquad(EnVCSquad value) { return Remove(value); }
    }

    public class CourseMng : BaseEntityMng<EnVCCourse> {
        internal CourseMng(ClientBizLogicImpl o)
            : base(o, p => p.Courses, x => new[] { x.Name, x.ShortName }, o.Adapter.BaseData.AddCourse, o.Adapter.BaseData.ModifyCourse, o.Adapter.BaseData.RemoveCourse) {
        }
        public IList<EnVCCourse> ListCourse() { return List(); }
        public KeyText<EnVCCourse> AddCourse(EnVCCourse value) { return Add(value); }
        public KeyText<bool> ModifyCourse(EnVCCourse value) { return Modify(value); }
        public KeyText<bool> RemoveCourse(EnVCCourse value) { return Remove(value); }
    }

    public class TeacherMng : BaseEntityMng<EnVCTeacher> {
        internal TeacherMng(ClientBizLogicImpl o)
            : base(o, p => p.Teachers, x => new[] { x.Name, x.ShortName }, o.Adapter.BaseData.AddTeacher, o.Adapter.BaseData.ModifyTeacher, o.Adapter.BaseData.RemoveTeacher) {
        }
        /// <summary>
        /// 按名称查询，mainCourse 不为空时只要主授该课程的
        /// </summary>
        public IList<EnVCTeacher> Query(string name, string mainCourse) {
            // Example: Query("A", "Math") keeps teachers whose Name or ShortName contains "A" and
            // whose MainCourse equals "Math" exactly. An empty mainCourse drops that second
            // filter.
            return Query(name).Where(x => string.IsNullOrEmpty(mainCourse) || x.MainCourse == mainCourse).ToList();
        }
        public IList<EnVCTeacher> ListTeacher() { return List(); }
        public KeyText<EnVCTeacher> AddTeacher(EnVCTeacher value) { return Add(value); }
        public KeyText<bool> ModifyTeacher(EnVCTeacher value) { return Modify(value); }
        public KeyText<bool> RemoveTeacher(EnVCTeacher value) { return Remove(value); }
    }

    public class ClassroomMng : BaseEntityMng<EnVCClassroom> {
        internal ClassroomMng(ClientBizLogicImpl o)
            : base(o, p => p.Classrooms, x => new[] { x.Name }, o.Adapter.BaseData.AddClassroom, o.Adapter.BaseData.ModifyClassroom, o.Adapter.BaseData.RemoveClassroom) {
        }
        public IList<EnVCClassroom> ListClassroom() { return List(); }
        public KeyText<EnVCClassroom> AddClassroom(EnVCClassroom value) { return Add(value); }
        public KeyText<bool> ModifyClassroom(EnVCClassroom value) { return Modify(value); }
        public KeyText<bool> RemoveClassroom(EnVCClassroom value) { return Remove(value); }
    }
}
