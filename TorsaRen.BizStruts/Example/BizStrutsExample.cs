/*
 * Demonstrates the library's call order: read one dictionary item through caller-supplied data
 * access, write an audit entry for it, then query the logs recorded for that same item.
 */
using System.Collections.Generic;
using System.ComponentModel;

using TorsaRen.BizStruts.BizDict;
using TorsaRen.BizStruts.BizLog;
using TorsaRen.Framework.Log;

namespace TorsaRen.BizStruts.Example
{
    /// <summary>
    /// 本库公开调用的示例：按种类读业务字典，对读到的字典项记一条审计日志，再按该业务对象查回它的日志。
    /// 数据访问(IBizDictDac)与日志写入(IBizLogAppender)由调用方提供。
    /// </summary>
    public static class BizStrutsExample
    {
        /// <summary>
        /// 审计事件(ConstTree 取 [Description] 为事件名)
        /// </summary>
        public class Events
        {
            public static class Dict
            {
                [Description("查看字典项")]
                public const int View = 101;
            }
        }

        public static IList<EnBizLog> Run(IBizDictDac dac, IBizLogAppender appender, IUser4Log user, string kind, string key)
        {
            IBizDictMng dictMng = new BizDictMngImpl(dac);
            EnBizDict item = dictMng.GetBizDict(kind, key);
            // A missing item returns an empty list, never null, and nothing is logged or queried.
            if (item == null)
                return new List<EnBizLog>();
            IBizLogMng logMng = new BizLogMngImpl<Events>(appender, "BizStrutsExample", "AutoId");
            logMng.WriteLog(user, Events.Dict.View, item, true, item.ValueString);
            return logMng.QueryBizLog_BizData(item);
        }
    }
}
