using System.Collections.Generic;
using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.ClientBizLogic {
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
            return Owner.Adapter.SolutionMng.CloneSolution(Owner.NowSolution, newName, Owner.Engine.ListActs());
        }

        /// <summary>
        /// 修改方案属性；是当前方案时界面随之刷新
        /// </summary>
        public KeyText<bool> ModifySolution(EnVCSolution value) {
            var ret = Owner.Adapter.SolutionMng.ModifySolution_Schedule(value);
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
        /// 使用模版输出班级课表（模版输出是后续的工作，现在只回答失败）
        /// </summary>
        public KeyText<bool> ExportSolution_WordSqd(string exportFileName, string templateFileName, HashSet20<long> squadIdSet) {
            return new KeyText<bool>(false, "模版输出课表尚未提供");
        }

        /// <summary>
        /// 使用模版输出教师课表（模版输出是后续的工作，现在只回答失败）
        /// </summary>
        public KeyText<bool> ExportSolution_WordTch(string exportFileName, string templateFileName, HashSet20<long> teacherIdSet) {
            return new KeyText<bool>(false, "模版输出课表尚未提供");
        }
    }
}
