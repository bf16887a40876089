/*
 * A WhereList holds conditions that must all hold, and IsMatch tests an entity against every one
 * of them. OrderNode names a property to sort by and its direction.
 */
using System;
using System.Collections.Generic;

namespace TorsaRen.Framework.Criterion {
    /// <summary>
    /// 条件列表，各条件同时满足
    /// </summary>
    [Serializable]
    public class WhereList : List<WhereNode> {
        public WhereList() {
        }

        public WhereList(int capacity)
            : base(capacity) {
        }

        /// <summary>
        /// Stops at the first failing condition. An empty list matches every entity.
        /// </summary>
        public bool IsMatch(object entity) {
            foreach (WhereNode node in this) {
                if (!node.IsMatch(entity)) {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// 排序：按属性，可降序
    /// </summary>
    [Serializable]
    public class OrderNode {
        public OrderNode(string property, bool isDesc = false) {
            Property = property;
            IsDesc = isDesc;
        }

        public string Property { get; private set; }

        public bool IsDesc { get; private set; }
    }
}
