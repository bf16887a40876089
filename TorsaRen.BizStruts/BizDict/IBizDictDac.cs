using System.Collections;
using System.Collections.Generic;
using TorsaRen.Framework.Criterion;

namespace TorsaRen.BizStruts.BizDict
{
	/// <summary>
	/// 业务数据字典数据库访问接口。
	/// </summary>
	public interface IBizDictDac
	{

		/// <summary>
		/// 添加业务数据字典
		/// </summary>
		/// <param name="value">将要添加的业务数据字典实例</param>
		EnBizDict AddBizDict(EnBizDict value);

		/// <summary>
		/// 删除业务数据字典。
		/// </summary>
		/// <param name="value">将要删除的业务数据字典。</param>
		void DeleteBizDict(EnBizDict value);
		
		/// <summary>
		/// 修改业务数据字典。
		/// </summary>
		/// <param name="value">将要修改的业务数据字典。</param>
		void ModifyBizDict(EnBizDict value);
		
		/// <summary>
		/// 按条件搜索业务数据字典描述。
		/// </summary>
		/// <param name="where">业务数据字典检索条件。</param>
		/// <param name="order">業務檢索次序</param>
		/// <returns>
		/// 在检索条件和检索方式的作用下得到的业务数据字典列表。
		/// </returns>
		IList<EnBizDict> QueryBizDict(WhereList where, IList<OrderNode> order);

	}
}
