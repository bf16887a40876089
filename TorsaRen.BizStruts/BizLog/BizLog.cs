/*
 * Builds audit log records and passes them to a pluggable appender, with one ORM-backed appender
 * included. BizLogMngImpl<T> first checks the event Id against the success or failure filter set
 * by SetConfig, then CreateLog fills an EnBizLog from the user, the recorder name, the event name
 * looked up in ConstTree<T> and the Id property of the business object, and the appender stores
 * it. Queries and deletes go straight to the appender. QueryBizLog_BizData reruns CreateLog on a
 * business object so its type name and Id are derived exactly as they were when written.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

using TorsaRen.Extend;
using TorsaRen.Framework;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.Log;
using TorsaRen.Framework.ORM;

using TorsaRen.Extend.DB;

namespace TorsaRen.BizStruts.BizLog
{
    /// <summary>
    /// 审计日志管理,之所以在库层实现而不是直接给用户类层实现,是为了能够读取用户的操作日志内容.
    /// </summary>
    public class BizLogMngImpl<T> : IBizLogMng
        where T : class
    {
        // 每次生成日志时需要参考这个表以决定是否生成日志
        // 默认全部生成日志
        HashSet20<int> BizLogConfig_Successful;
        /// <summary>
        /// Both filters start null, which EventIdEnabled treats as logging every event Id of that
        /// outcome.
        /// </summary>
        HashSet20<int> BizLogConfig_Failure;
        
        public BizLogMngImpl(IBizLogAppender appender, string recorder, string idPropertyName)
        {
            Appender = appender;
            Recorder = recorder;
            IdPropertyName = idPropertyName;
        }

        public IBizLogAppender Appender { get; private set; }
        public string Recorder { get; private set; }
        public string IdPropertyName { get; private set; }

        /// <summary>
        /// Replaces the filter for one outcome only; an empty list stops all logging for that
        /// outcome, while the other outcome keeps its current filter.
        /// </summary>
        public void SetConfig(bool isSuccessfulEvent, IList<int> values)
        {
            if (isSuccessfulEvent)
                BizLogConfig_Successful = new HashSet20<int>(values);
            else
                BizLogConfig_Failure = new HashSet20<int>(values);
        }

        /// <summary>
        /// eventId是否可以记录日志
        /// </summary>
        bool EventIdEnabled(bool isSuccessfulEvent, int eventId)
        {
            return isSuccessfulEvent ? (BizLogConfig_Successful == null || BizLogConfig_Successful.Contains(eventId))
                : (BizLogConfig_Failure == null || BizLogConfig_Failure.Contains(eventId));
        }

        /// <summary>
        /// 记录审计日志
        /// </summary>
        public void WriteLog(IUser4Log user, int eventId, object data, bool isSuccessfulEvent, string eventContent)
        {
            // Filtered events are dropped before any log object is built, so neither CreateLog nor
            // the appender is reached for them.
            if (!EventIdEnabled(isSuccessfulEvent, eventId))
                return;
            Appender.WriteLog(CreateLog(user, eventId, data, isSuccessfulEvent, eventContent));
        }
        public void WriteLog(IUser4Log user, int eventId, object data)
        {
            // Short form records a successful event with no content text.
            WriteLog(user, eventId, data, true, null);
        }

        //构造一条日志对象
        EnBizLog CreateLog(IUser4Log user, int eventId, object data, bool isSuccessfulEvent, string eventContent)
        {
            EnBizLog rst = new EnBizLog();

            #region 操作人
            // With a null user the customer and user columns stay null, as in the lookup object
            // built by QueryBizLog_BizData.
            if (user != null)
            {
                rst.CustomerId = user.CustomerId;
                rst.CustomerKind = user.CustomerKind;
                rst.CustomerName = user.CustomerName;
                rst.UserId = user.UserId;
                rst.UserKind = user.UserKind;
                rst.UserName = user.UserName;
                rst.UserLoginId = user.UserLoginId;
                // Client app and IP are filled only for users that implement IUser4LogByNet.
                if (user is IUser4LogByNet)
                {
                    rst.ClientApp = ((IUser4LogByNet)user).ClientApp;
                    rst.ClientIP = ((IUser4LogByNet)user).ClientIP;
                }
            }
            #endregion
            #region 操作时间
            rst.Recorder = Recorder;
            // Local time of this machine, taken when the log object is built.
            rst.BizEventTime = DateTime.Now;
            #endregion
            #region 操作
            rst.BizEventId = eventId;
            rst.IsSuccessfulEvent = isSuccessfulEvent;

            // When no tree node exists for the event Id, BizEventName stays null.
            ConstTreeNode node = ConstTree<T>.GetTreeNode(eventId);
            if (node != null)
                rst.BizEventName = node.Value.Text;

            rst.BizEventContent = eventContent;
            #endregion
            #region 业务数据
            if (data != null)
            {
                // Only the short type name is stored, without its namespace.
                rst.BizDataType = data.GetType().Name;
                rst.BizDataId = GetBizDataId(data);
            }
            #endregion
            return rst;
        }

        /// <summary>
        /// 查询审计日志
        /// </summary>
        public IList<EnBizLog> QueryBizLog(WhereList where)
        {
            return Appender.QueryLog(where);
        }

        /// <summary>
        /// 删除审计日志
        /// </summary>
        public void DeleteLog(IList<EnBizLog> values)
        {
            Debug.Assert(values != null);
            Appender.DeleteLog(values);
        }

        /// <summary>
        /// 根据一个业务对象,尝试找到它的审计日志
        /// </summary>
        public IList<EnBizLog> QueryBizLog_BizData(object bizData)
        {
            Debug.Assert(bizData != null);
            // CreateLog is reused with no user and event 0 so the type name and Id are derived
            // exactly as when the log was written.
            EnBizLog validValue = CreateLog(null, 0, bizData, false, null);
            WhereList where = new WhereList();
            where.Add(new WhereNodeString("BizDataType", validValue.BizDataType));
            where.Add(new WhereNodeString("BizDataId", validValue.BizDataId));

            return Appender.QueryLog(where);
        }

        protected string GetBizDataId(object data)
        {
            if (data == null)
                return null;
            // The Id property is looked up on the runtime type by the name given to the
            // constructor; a type without that property yields a null Id.
            PropertyInfo idProp = data.GetType().GetProperty(IdPropertyName);
            if (idProp == null)
                return null;
            // The Id is stored as its ToString text, so numeric Ids compare as strings; a null Id
            // stays null.
            return idProp.GetValue(data, null)?.ToString();
        }
    }

    /// <summary>
    /// 日志写入
    /// </summary>
    public class BizLogAppenderImpl_Orm : IBizLogAppender
    {
        public BizLogAppenderImpl_Orm(IDbConnProvider connProvider, string bizLogTableName)
        {
            // The trimmed table name must be non-empty, otherwise construction throws.
            bizLogTableName = bizLogTableName.SafeTrim();
            if (string.IsNullOrEmpty(bizLogTableName))
                throw new Exception(GetType().Name + "构造函数必须指定非空的bizLogTableName");
            Orm = new OrmPlanar<EnBizLog>(connProvider, new OrmConfig() { TableName = bizLogTableName });
        }

        protected OrmPlanar<EnBizLog> Orm { get; set; }

        public void TryCreateTable()
        {
            Orm.TryCreateTable();
        }

        public void WriteLog(EnBizLog value)
        {
            Orm.Add(value);
        }

        public IList<EnBizLog> QueryLog(WhereList where)
        {
            // Results are ordered by BizEventTime, then by AutoId to separate logs with equal
            // times.
            return Orm.Query(where, new List<OrderNode>() { new OrderNode("BizEventTime", true), new OrderNode("AutoId", true) });
        }

        public void DeleteLog(IList<EnBizLog> values)
        {
            Orm.Delete_List(values);
        }
    }
}
