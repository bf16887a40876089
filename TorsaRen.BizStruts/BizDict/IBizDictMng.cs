using System.Collections;
using System.Collections.Generic;
using TorsaRen.Framework.Criterion;

namespace TorsaRen.BizStruts.BizDict
{
	/// <summary>
	/// 业务数据字典管理器。
	/// </summary>
	public interface IBizDictMng
	{

		/// <summary>
		/// 用指定的业务数据字典(values)，覆盖原有的同类别(kind)的业务数据字典。
		/// </summary>
		/// <param name="kind"><seealso cref="EnBizDict.Kind"/>。</param>
		/// <param name="values">将要添加的业务数据字典。</param>
		void ModifyBizDict(string kind, IList<EnBizDict> values);

		/// <summary>
		/// 查询业务数据字典描述。
		/// </summary>
		/// <param name="kind"><seealso cref="EnBizDict.Kind"/>。</param>
		/// <returns>在查询条件作用下得到的业务数据字典描述列表。</returns>
		IList<EnBizDict> ListBizDict_All(string kind);

		/// <summary>
		/// 查询业务数据字典描述。
		/// </summary>
		/// <param name="kind"><seealso cref="EnBizDict.Kind"/>。</param>
		/// <returns>在查询条件作用下得到的业务数据字典列表。</returns>
		IList<EnBizDict> ListBizDict(string kind);

		/// <summary>
		/// 查询特定业务数据字典值。
		/// </summary>
		/// <param name="kind"><seealso cref="EnBizDict.Kind"/>。</param>
		/// <param name="key"><seealso cref="EnBizDict.KeyString"/>。</param>
		/// <returns>指定的业务数据字典值。</returns>
		EnBizDict GetBizDict(string kind, string key);

		/// <summary>
		///  查询特定业务数据字典值。
		/// </summary>
		/// <param name="kind"><seealso cref="EnBizDict.Kind"/>。</param>
		/// <param name="key"><seealso cref="EnBizDict.KeyInt32"/>。</param>
		/// <returns>指定的业务数据字典值。</returns>
		EnBizDict GetBizDict(string kind, int key);

	}
}
