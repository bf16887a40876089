/*
 * Defines the audit log record that BizLogMngImpl fills and BizLogAppenderImpl_Orm stores: each
 * private field backs a property bound by OrmValue or OrmPK to a column with a title, some with an
 * index, a size or a value kind. The user columns come from the acting user, the business columns
 * from the event and the logged object, and Clone copies the whole record.
 */
using System;

using TorsaRen.Framework.ORM;
using TorsaRen.Framework.Log;

namespace TorsaRen.BizStruts.BizLog
{
    /// <summary>
    /// 审计日志
    /// </summary>
    [Serializable]
    [OrmEntity]
    public class EnBizLog
    {
        /// <summary>
        /// 自动Id
        /// </summary>
        long autoId;
        /// <summary>
        /// 自动Id
        /// </summary>
        [OrmPK(FieldName = "FAutoId")]
        public long AutoId
        {
            // Primary key column FAutoId; CreateLog leaves it 0, and QueryLog uses it as the
            // second sort key after BizEventTime.
            get { return autoId; }
            set { autoId = value; }
        }

        /// <summary>
        /// 记录方(记录审计日志的一方)
        /// </summary>
        string recorder;
        /// <summary>
        /// 记录方(记录审计日志的一方)
        /// </summary>
        [OrmValue(FieldName = "FRecorder", Title = "记录者")]
        public string Recorder
        {
            // Set from the manager's Recorder, so every log of one BizLogMngImpl carries the same
            // value.
            get { return recorder; }
            set { recorder = value; }
        }

        #region 用户信息
        //客户Id(一般由系统提供客户Id,而不是让用户输入)
        /// <summary>
        /// 客户Id(一般由系统提供客户Id,而不是让用户输入)
        /// </summary>
        string customerId;
        /// <summary>
        /// 客户Id(一般由系统提供客户Id,而不是让用户输入)
        /// </summary>
        [OrmValue(FieldName = "FCustomerId", Title = "客户Id", Index = true)]
        public string CustomerId
        {
            // Copied from IUser4Log.CustomerId by CreateLog and null when no user is given; the
            // column is indexed.
            get { return customerId; }
            set { customerId = value; }
        }

        //客户类型
        /// <summary>
        /// 客户类型
        /// </summary>
        string customerKind;
        /// <summary>
        /// 客户类型
        /// </summary>
        [OrmValue(FieldName = "FCustomerKind", Title = "客户类型", Index = true)]
        public string CustomerKind
        {
            // Indexed like CustomerId and filled from the same user object.
            get { return customerKind; }
            set { customerKind = value; }
        }

        //客户名
        /// <summary>
        /// 客户名
        /// </summary>
        string customerName;
        /// <summary>
        /// 客户名
        /// </summary>
        [OrmValue(FieldName = "FCustomerName", Title = "客户名", Size = 200, 
            ValueKind = OrmValueKind.variableVarchar)]
        public string CustomerName
        {
            // Variable-length column of size 200, and not indexed, unlike the Id and kind columns.
            get { return customerName; }
            set { customerName = value; }
        }

        //用户Id
        /// <summary>
        /// 用户Id
        /// </summary>
        string userId;
        /// <summary>
        /// 用户Id
        /// </summary>
        [OrmValue(FieldName = "FUserId", Title = "用户Id", Index = true)]
        public string UserId
        {
            // Indexed; filled from IUser4Log.UserId.
            get { return userId; }
            set { userId = value; }
        }

        //用户类型
        /// <summary>
        /// 用户类型
        /// </summary>
        string userKind;
        /// <summary>
        /// 用户类型
        /// </summary>
        [OrmValue(FieldName = "FUserKind", Title = "用户类型", Index = true)]
        public string UserKind
        {
            get { return userKind; }
            set { userKind = value; }
        }

        //用户名
        /// <summary>
        /// 用户名
        /// </summary>
        string userName;
        /// <summary>
        /// 用户名
        /// </summary>
        [OrmValue(FieldName = "FUserName", Title = "用户名", Size = 200, 
            ValueKind = OrmValueKind.variableVarchar)]
        public string UserName
        {
            // Same sizing as CustomerName: variable varchar of 200, without an index.
            get { return userName; }
            set { userName = value; }
        }

        //用户登录名
        /// <summary>
        /// 用户登录名
        /// </summary>
        string userLoginId;
        /// <summary>
        /// 用户登录名
        /// </summary>
        [OrmValue(FieldName = "FUserLoginId", Title = "用户登录名", Index = true)]
        public string UserLoginId
        {
            // Login name from IUser4Log.UserLoginId, indexed separately from UserId.
            get { return userLoginId; }
            set { userLoginId = value; }
        }
        #endregion

        #region Biz 业务
        //事件发生的时间
        /// <summary>
        /// 事件发生的时间
        /// </summary>
        DateTime bizEventTime;
        /// <summary>
        /// 事件发生的时间
        /// </summary>
        [OrmValue(FieldName = "FBizEventTime", Title = "事件发生时间", Index = true)]
        public DateTime BizEventTime
        {
            // Set to DateTime.Now at build time and used as the first sort key of QueryLog.
            get { return bizEventTime; }
            set { bizEventTime = value; }
        }

        //app名
        /// <summary>
        /// app名
        /// </summary>
        string clientApp;
        /// <summary>
        /// app名
        /// </summary>
        [OrmValue(FieldName = "FClientApp", Title = "客户端", Size = 200, 
            ValueKind = OrmValueKind.variableVarchar)]
        public string ClientApp
        {
            // Filled only when the user implements IUser4LogByNet; otherwise null.
            get { return clientApp; }
            set { clientApp = value; }
        }

        //ip地址
        /// <summary>
        /// ip地址
        /// </summary>
        string clientIP;
        /// <summary>
        /// ip地址
        /// </summary>
        [OrmValue(FieldName = "FClientIP", Title = "客户端IP", Index = true, Size = 50,
            ValueKind = OrmValueKind.variableVarchar)]
        public string ClientIP
        {
            // Indexed variable varchar of size 50, filled together with ClientApp.
            get { return clientIP; }
            set { clientIP = value; }
        }

        //操作是否成功
        /// <summary>
        /// 操作是否成功
        /// </summary>
        bool isSuccessfulEvent;
        /// <summary>
        /// 操作是否成功
        /// </summary>
        [OrmValue(FieldName="FIsSuccessfulEvent", Title="成功")]
        public bool IsSuccessfulEvent
        {
            // The same flag also decided which filter, success or failure, let the log through.
            get { return isSuccessfulEvent; }
            set { isSuccessfulEvent = value; }
        }

        //事件Id
        /// <summary>
        /// 事件Id
        /// </summary>
        int bizEventId;
        /// <summary>
        /// 事件Id
        /// </summary>
        [OrmValue(FieldName = "FBizEventId", Title = "事件Id", Index = true)]
        public int BizEventId
        {
            // Indexed event Id; 0 in the lookup object of QueryBizLog_BizData, which never filters
            // on it.
            get { return bizEventId; }
            set { bizEventId = value; }
        }


        //事件名称

        /// <summary>
        /// 事件名称
        /// </summary>
        string bizEventName;
        /// <summary>
        /// 事件名称
        /// </summary>
        [OrmValue(FieldName = "FBizEventName", Title = "事件名称", Index = true)]
        public string BizEventName
        {
            // Text of the ConstTree node for BizEventId, or null when that node is missing.
            get { return bizEventName; }
            set { bizEventName = value; }
        }

        /// <summary>
        /// 事件内容
        /// </summary>
        string bizEventContent;
        /// <summary>
        /// 事件内容
        /// </summary>
        [OrmValue(FieldName = "FBizEventContent", Title = "事件内容", ValueKind = OrmValueKind.Text)]
        public string BizEventContent
        {
            // Mapped with the Text value kind rather than a sized varchar; null when logged
            // through the three-argument WriteLog.
            get { return bizEventContent; }
            set { bizEventContent = value; }
        }

        //操作的业务对象类型
        /// <summary>
        /// 操作的业务对象类型
        /// </summary>
        string bizDataType;
        /// <summary>
        /// 操作的业务对象类型
        /// </summary>
        [OrmValue(FieldName = "FBizDataType", Title = "业务数据类型")]
        public string BizDataType
        {
            // Short runtime type name of the logged object; not indexed, though
            // QueryBizLog_BizData filters on it together with BizDataId.
            get { return bizDataType; }
            set { bizDataType = value; }
        }

        //操作的业务对象Id
        /// <summary>
        /// 操作的业务对象Id
        /// </summary>
        string bizDataId;
        /// <summary>
        /// 操作的业务对象Id
        /// </summary>
        [OrmValue(FieldName = "FBizDataId", Title = "业务数据Id",  Index = true)]
        public string BizDataId
        {
            // The Id property's ToString text, indexed; null when no object was given or it has no
            // such property.
            get { return bizDataId; }
            set { bizDataId = value; }
        }
        #endregion


        /// <summary>
        /// 浅拷贝
        /// </summary>
        public EnBizLog Clone()
        {
            // Every field is a string or a value type, so the shallow copy shares nothing that can
            // be changed through the original.
            return MemberwiseClone() as EnBizLog;
        }
    }
}
