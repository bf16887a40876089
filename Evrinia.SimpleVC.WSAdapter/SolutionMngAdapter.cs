/*
 * Wraps the solution-management web service for the client side. Each public method converts model
 * entities into the service proxy's types through LocalRemote, calls the proxy, and converts the
 * reply back. GetSvc builds the proxy on first use and configures it once through the owning
 * module's SetUriAndCookies, so all calls from one adapter share it. Write operations return
 * KeyText results that carry an outcome plus a message, while reads return entities or lists. No
 * method here catches service exceptions, so they reach the caller.
 */
using System;
using System.Collections.Generic;
using TorsaRen.Framework.Criterion;
using TorsaRen.Extend;
using SVCS = Evrinia.SimpleVC.WSAdapter.SolutionMngRef;
using SM = Evrinia.SimpleVC.Model;
using SF = TorsaRen.Framework;

namespace Evrinia.SimpleVC.WSAdapter
{
    /// <summary>
    /// 解决方案管理适配
    /// </summary>
    public class SolutionMngAdapter
    {
        /// <summary>
        /// 获取或设置本直接模块
        /// </summary>
        private WSAdapterImpl ThisModule { get; set; }

        /// <summary>
        /// Only the module and the converter are set up here; the proxy stays null until a method
        /// first calls GetSvc.
        /// </summary>
        internal SolutionMngAdapter(WSAdapterImpl thisModule)
        {
            ThisModule = thisModule;
            LocalRemote = new TorsaRen.Framework.WSModelConvert.WSModelConverterImpl();
        }

        /// <summary>
        /// 获取或设置本地端与远程端实体转换器
        /// </summary>
        protected SF::WSModelConvert.IWSModelConverter LocalRemote { get; private set; }

        SVCS::SolutionMngSvc svc;

        /// <summary>
        /// svc is checked for null before creating, so the URI and cookies are applied only to the
        /// first proxy and later calls reuse it.
        /// </summary>
        private SVCS::SolutionMngSvc GetSvc()
        {
            if (svc == null)
            {
                svc = new SVCS::SolutionMngSvc();
                ThisModule.SetUriAndCookies(svc);
            }

            return svc;
        }

        /// <summary>
        /// 添加方案
        /// 返回结果key是:创建成功后的实体数据. 若key=null则创建失败 
        /// text是:创建成功后的信息(IsSucceed=true时)：包括Id, 失败的信息(IsSucceed=false时)
        /// </summary>
        /// <param name="value">一个方案实体数据</param>
        /// <returns></returns>
        public KeyText<SM::EnVCSolution> AddSolution(Model.EnVCSolution value)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(value);
            // Both directions go through the same converter instance: model to proxy for the
            // request, then proxy KeyTextOfEnVCSolution to model KeyText for the reply.
            SVCS::KeyTextOfEnVCSolution s = GetSvc().AddSolution(e);
            return LocalRemote.Convert<SVCS::KeyTextOfEnVCSolution, KeyText<SM::EnVCSolution>>(s);
        }

        /// <summary>
        /// 克隆指定方案，成为一个新的方案。包括指定的课时和固定的课时。
        /// 返回结果key是:创建成功后的实体数据. 若key=null则创建失败 
        /// text是:创建成功后的信息(IsSucceed=true时)：包括Id, 失败的信息(IsSucceed=false时)
        /// </summary>
        /// <param name="value">一个方案实体数据</param>
        /// <param name="transientActs">临时课时列表(来源于客户端)</param>

        public KeyText<SM::EnVCSolution> CloneSolution(Model.EnVCSolution value, string newName, IList<Model.EnVCLessonAct> transientActs)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(value);
            // The transient lessons come from the client side, so they are converted element by
            // element into a proxy array and sent along with the solution and the new name.
            SVCS::EnVCLessonAct[] a = LocalRemote.ToArray<SM::EnVCLessonAct, SVCS::EnVCLessonAct>(transientActs);
            SVCS::KeyTextOfEnVCSolution s = GetSvc().CloneSolution(e, newName, a);
            return LocalRemote.Convert<SVCS::KeyTextOfEnVCSolution, KeyText<SM::EnVCSolution>>(s);
        }

        /// <summary>
        /// 删除指定方案的课程定义与施教定义, 不包括公开施教定义
        /// </summary>
        public KeyText<bool> DeleteSolution(Model.EnVCSolution value)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(value);
            // The boolean operations share one pattern: the service's KeyTextOfBoolean, which
            // holds a bool Key and a string Text, is mapped onto KeyText<bool> for the caller.
            SVCS::KeyTextOfBoolean s = GetSvc().DeleteSolution(e);
            return LocalRemote.Convert<SVCS::KeyTextOfBoolean, KeyText<bool>>(s);
        }

        /// <summary>
        /// 修改方案的计划日程，包括施教班级安排和教师安排
        /// </summary>
        public KeyText<bool> ModifySolution_Schedule(Model.EnVCSolution value)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(value);
            SVCS::KeyTextOfBoolean s = GetSvc().ModifySolution_Schedule(e);
            return LocalRemote.Convert<SVCS::KeyTextOfBoolean, KeyText<bool>>(s);
        }

        /// <summary>
        /// 修改方案的网络公开排期，包括公开授课日期、状态、公开排期（方案）自定义名称
        /// </summary>
        public KeyText<bool> ModifySolution_WebPublish(Model.EnVCSolution value)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(value);
            SVCS::KeyTextOfBoolean s = GetSvc().ModifySolution_WebPublish(e);
            return LocalRemote.Convert<SVCS::KeyTextOfBoolean, KeyText<bool>>(s);
        }

        /// <summary>
        ///清理可重新生成的缓存文件
        /// 返回值Key：若删除成功，则为null， 否则为错误文件。
        /// 返回值Text:若删除成功，则为"true"
        /// </summary>
        public KeyText<IList<string>> CleanUpSolution(Model.EnVCSolution value)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(value);
            // The service's KeyTextOfListOfString proxy type is converted to a KeyText over
            // IList<string>, so callers can treat the file list as an ordinary list.
            SVCS::KeyTextOfListOfString s = GetSvc().CleanUpSolution(e);
            return LocalRemote.Convert<SVCS::KeyTextOfListOfString, KeyText<IList<string>>>(s);
        }

        /// <summary>
        /// 交付给指定客户
        /// </summary>
        /// <param name="solution">要交付的方案对象</param>
        /// <param name="deliverTo">要交付给的客户名称</param>
        public KeyText<bool> DeliverSolution(Model.EnVCSolution solution, string deliverTo)
        {
            SVCS::EnVCSolution e = LocalRemote.Convert<SM::EnVCSolution, SVCS::EnVCSolution>(solution);
            // deliverTo is sent as given; only the solution passes through the converter.
            SVCS::KeyTextOfBoolean s = GetSvc().DeliverSolution(e, deliverTo);
            return LocalRemote.Convert<SVCS::KeyTextOfBoolean, KeyText<bool>>(s);
        }

        /// <summary>
        /// 获取一个方案概要
        /// </summary>
        /// <param name="id">方案Id</param>
        public Model.EnVCSolution GetSolution(Int64 id)
        {
            SVCS::EnVCSolution e = GetSvc().GetSolution(id);
            // A null reply is returned directly as null, so the converter is never asked to map a
            // missing solution.
            if (e == null)
                return null;
            else
            {
                return LocalRemote.Convert<SVCS::EnVCSolution, SM::EnVCSolution>(e);

            }

        }

        /// <summary>
        /// 按条件检索方案列表
        /// </summary>
        /// <param name="where">查询条件</param>
        public IList<Model.EnVCSolution> QuerySolution(WhereList where)
        {
            // The service takes its filter as text, so the WhereList is flattened with
            // WhereListApply.ListToString, and ToList turns the returned array into a local list.
            string whereString = WhereListApply.ListToString(where);
            SVCS::EnVCSolution[] e = GetSvc().QuerySolution(whereString);
            return LocalRemote.ToList<SVCS::EnVCSolution, SM::EnVCSolution>(e);
        }

    }

}
