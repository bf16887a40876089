/*
 * Serves data-dictionary entries grouped by kind, loading each kind once from IBizDictDac into a
 * cache and handing out clones. Every read goes through GetBizDictBufItem, which builds a
 * BizDictBufItem holding all entries, the active ones, and two key lookups over the active ones.
 * ModifyBizDict drops the kind from the cache and then writes deletes, adds and updates through
 * the DAC, so the next read of that kind reloads it from the database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using TorsaRen.Extend;
using TorsaRen.Framework.Criterion;

namespace TorsaRen.BizStruts.BizDict
{
    /// <summary>
    /// 数据字典管理
    /// </summary>
    /// <remarks>
    /// (1)必须是单例
    /// (2)整个类只有对字典表 EnBizDict 的增删改查
    /// (3)如果发现对字典表的修改。会相应的重置缓存
    /// </remarks>
    public class BizDictMngImpl : IBizDictMng
    {
        /// <summary>
        /// Cache of loaded kinds keyed by kind; every access to it takes a lock on the dictionary
        /// itself.
        /// </summary>
        private IDictionary<string, BizDictBufItem> BizDictBuf = new Dictionary<string, BizDictBufItem>();

        public BizDictMngImpl(IBizDictDac dac)
        {
            Dac = dac;
        }

        protected IBizDictDac Dac { get; private set; }

        private BizDictBufItem GetBizDictBufItem(string kind)
        {
            BizDictBufItem rst;
            lock (BizDictBuf)
                BizDictBuf.TryGetValue(kind, out rst);
            // On a miss the database query runs outside the lock, so two threads can load the same
            // kind at once; the first to reach the second lock stores its item and the other keeps
            // its own copy.
            if (rst == null)
            {
                WhereList where = new WhereList();
                where.Add(new WhereNodeString("Kind", kind));
                // Entries come back ordered by Sequence, and that order carries into both lists
                // and decides which entry wins a duplicate key below.
                IList<EnBizDict> query = Dac.QueryBizDict(where, new List<OrderNode>() { new OrderNode("Sequence") });
                rst = new BizDictBufItem() { Kind = kind };
                rst.ItemList_All = new List<EnBizDict>();
                rst.ItemList_IsActive = new List<EnBizDict>();
                rst.StrKeyDict = new Dictionary<string, EnBizDict>();
                rst.IntKeyDict = new Dictionary<Int32, EnBizDict>();
                foreach (EnBizDict item in query)
                {
                    rst.ItemList_All.Add(item);
                    // Inactive entries go only into ItemList_All, so ListBizDict and both
                    // GetBizDict overloads never see them.
                    if (item.IsInvalid == false)
                    {
                        rst.ItemList_IsActive.Add(item);
                        // A null string key is not indexed, and for a repeated key the first entry
                        // in Sequence order is kept; e.g. two active entries with key "A" at
                        // Sequence 1 and 2 map "A" to the Sequence 1 entry.
                        if (item.KeyString != null && (!rst.StrKeyDict.ContainsKey(item.KeyString)))
                            rst.StrKeyDict.Add(item.KeyString, item);
                        if (!rst.IntKeyDict.ContainsKey(item.KeyInt32))
                            rst.IntKeyDict.Add(item.KeyInt32, item);
                    }
                }

                lock (BizDictBuf)
                {
                    if (!BizDictBuf.ContainsKey(kind))
                        BizDictBuf.Add(kind, rst);
                }
            }
            // May be an item this call built but did not cache, when another thread cached the
            // kind first.
            return rst;
        }

        /// <summary>
        /// 获取一个类型下的所有字典项目
        /// </summary>
        public IList<EnBizDict> ListBizDict_All(string kind)
        {
            BizDictBufItem item = GetBizDictBufItem(kind);
            List<EnBizDict> rst = new List<EnBizDict>();
            // Each entry is returned as a Clone, not as the cached instance itself.
            foreach (EnBizDict itm in item.ItemList_All)
                rst.Add(itm.Clone());
            return rst;
        }

        /// <summary>
        /// 获取一个类型下的字典项目
        /// </summary>
        public IList<EnBizDict> ListBizDict(string kind)
        {
            BizDictBufItem item = GetBizDictBufItem(kind);
            List<EnBizDict> rst = new List<EnBizDict>();
            foreach (EnBizDict itm in item.ItemList_IsActive)
                rst.Add(itm.Clone());
            return rst;
        }

        /// <summary>
        /// 获得一个特定的字典项，该特定项由类型,键所指定
        /// 只能搜索激活的字典项
        /// </summary>
        public EnBizDict GetBizDict(String kind, String key)
        {
            BizDictBufItem item = GetBizDictBufItem(kind);
            EnBizDict rst;
            if (item.StrKeyDict.TryGetValue(key, out rst))
                return rst.Clone();
            else
                return null;
        }

        /// <summary>
        /// 获得一个特定的字典项，该特定项由类型,键所指定
        /// 只能搜索激活的字典项
        /// </summary>
        public EnBizDict GetBizDict(String kind, Int32 key)
        {
            BizDictBufItem item = GetBizDictBufItem(kind);
            EnBizDict rst;
            if (item.IntKeyDict.TryGetValue(key, out rst))
                return rst.Clone();
            else
                return null;
        }

        /// <summary>
        /// 修改(增加/修改/删除)一个类型下的字典项
        /// </summary>
        public void ModifyBizDict(String kind, IList<EnBizDict> values)
        {
            Debug.Assert(values != null);
            Debug.Assert(!string.IsNullOrEmpty(kind));

            BizDictBufItem item = GetBizDictBufItem(kind);
            // The kind is dropped from the cache before the writes, and the item read just above
            // serves as the old state to compare against.
            lock (BizDictBuf)
                BizDictBuf.Remove(kind);

            //删除的项目
            IEnumerable<EnBizDict> query = item.ItemList_All.Where(x => !values.Any(y => x.AutoId == y.AutoId));
            // Any cached entry, active or not, whose AutoId is absent from values is deleted; e.g.
            // cached AutoIds 1, 2, 3 and values holding 2, 3 and a new entry with AutoId 0 delete
            // 1, modify 2 and 3, and add the new one.
            foreach (EnBizDict bizDict in query)
            {
                Dac.DeleteBizDict(bizDict);
            }

            //更新、增加的项目
            foreach (EnBizDict bizDict in values)
            {
                // AutoId 0 marks a new entry to add; any other value is sent as an update, even if
                // no such entry was cached.
                if (bizDict.AutoId == 0)
                    Dac.AddBizDict(bizDict);
                else
                    Dac.ModifyBizDict(bizDict);
            }
        }

        /// <summary>
        /// 字典管理类内部缓存一个类型下(如:订单状态)的字典项及对应关系
        /// </summary>
        protected class BizDictBufItem
        {
            /// <summary>
            /// 类型
            /// </summary>
            public String Kind { get; set; }

            /// <summary>
            /// 这个类型的所有字典项
            /// </summary>
            public IList<EnBizDict> ItemList_All { get; set; }

            /// <summary>
            /// 这个类型的激活的字典项
            /// </summary>
            public IList<EnBizDict> ItemList_IsActive { get; set; }

            /// <summary>
            /// 键 是 string 激活值
            /// </summary>
            public IDictionary<String, EnBizDict> StrKeyDict { get; set; }

            /// <summary>
            /// 键 是 int 激活值
            /// </summary>
            public IDictionary<Int32, EnBizDict> IntKeyDict { get; set; }
        }

    }

}
