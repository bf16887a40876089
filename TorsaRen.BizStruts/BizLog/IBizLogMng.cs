using System.Collections;
using System.Collections.Generic;
using TorsaRen.Framework.Criterion;
using TorsaRen.Framework.Log;

namespace TorsaRen.BizStruts.BizLog
{
	/// <summary>
	/// 业务日志管理器。
	/// </summary>
	public interface IBizLogMng
	{

		/// <summary>
		/// 策略检索方法设定含接口。
		/// </summary>
		/// <param name="isSuccessfulEvent">
		/// 是否已成功结果为检索方法。
		///		=> true: 以成功结果为检索方法。
		///		=> false: 以失败结果为检索方法。
		/// </param>
		/// <param name="values">检索方法中包含的业务事件ID</param>
		void SetConfig(bool isSuccessfulEvent, IList<int> values);

		/// <summary>
		/// 写入日志。按接口SetConfig参数设定，有可能对此单独类型进行过滤。
		/// </summary>
		/// <param name="user">输出日志时的用户信息。</param>
		/// <param name="eventId">日志对应的业务事件ID。</param>
		/// <param name="data">要登记到日志附属信息中的业务数据。</param>
		/// <param name="isSuccessfulEvent">是否已成功事件结果进行登录。</param>
		/// <param name="eventContent">要登记到日志内容中的业务事内容。</param>
		void WriteLog(IUser4Log user, int eventId, object data, bool isSuccessfulEvent, string eventContent);
				
		/// <summary>
		/// 写入日志。按接口SetConfig参数设定，有可能对此单独类型进行过滤。
		/// </summary>
		/// <param name="user">输出日志时的用户信息。</param>
		/// <param name="eventId">日志对应的业务事件ID。</param>
		/// <param name="data">要登记到日志附属信息中的业务数据。</param>
		void WriteLog(IUser4Log user, int eventId, object data);
						
		/// <summary>
		/// 按条件查询业务日志信息。
		/// </summary>
		/// <param name="where">查询条件。</param>
		/// <returns>
		/// 在参数限定的条件内得到的业务日志信息。
		/// </returns>
		IList<EnBizLog> QueryBizLog(WhereList where);
				
		/// <summary>
		/// 删除业务日志信息。
		/// </summary>
		/// <param name="values">将要删除的日志。</param>
		void DeleteLog(IList<EnBizLog> values);
				
		/// <summary>
		/// 按附属信息数据查询业务日志信息。
		/// </summary>
		/// <param name="bizData">附属信息数据。</param>
		/// <returns>
		/// 在参数限定的条件内得到的业务日志信息。
		/// </returns>
		IList<EnBizLog> QueryBizLog_BizData(object bizData);
    }
}
