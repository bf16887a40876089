using System.Collections;
using System.Collections.Generic;
using TorsaRen.Framework.Log;
using TorsaRen.Framework.Criterion;

namespace TorsaRen.BizStruts.BizLog
{
	/// <summary>
	/// 日志追加器。
	/// 用于将日志登记到数据库中。
	/// </summary>
	public interface IBizLogAppender
	{

		/// <summary>
		/// 记录日志。
		/// </summary>
		/// <param name="log">日志。</param>
		void WriteLog(EnBizLog log);
		
		/// <summary>
		/// 从数据库中查找日志记录。
		/// </summary>
		/// <param name="where">查询条件。</param>
		/// <returns>查找到的日志记录。</returns>
		IList<EnBizLog> QueryLog(WhereList where);
		
		/// <summary>
		/// 从数据库中删除指定的日志。
		/// </summary>
		/// <param name="values">将要删除的日志</param>
		void DeleteLog(IList<EnBizLog> values);

	}
}
