/*
 * Saved query conditions, kept per user. EnWhereRemItem is the stored form with the conditions as
 * text, and WhereRemItem holds them parsed as a WhereList, converting back with ToEntity.
 * WhereRemImpl binds a provider to one user id. WhereRemBuf caches the items listed per key and
 * drops a key's cache when an item with that key is saved.
 */
using System;
using System.Collections.Generic;

using TorsaRen.Extend;

namespace TorsaRen.Framework.Criterion {
    /// <summary>
    /// 记住的查询条件（按用户、查询面板的键与名称保存）
    /// </summary>
    [Serializable]
    public class EnWhereRemItem {
        public string UserId { get; set; }

        public string Key { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// WhereListApply.ListToString 的结果
        /// </summary>
        public string Value { get; set; }

        public bool IsDefault { get; set; }
    }

    public class WhereRemItem {
        public WhereRemItem(EnWhereRemItem entity) {
            Key = entity.Key;
            Name = entity.Name;
            // Parsing happens here, so text with an unknown condition kind throws while the item
            // is being built.
            Where = WhereListApply.StringToList(entity.Value);
            IsDefault = entity.IsDefault;
        }

        public string Key { get; set; }

        public string Name { get; set; }

        public WhereList Where { get; set; }

        public bool IsDefault { get; set; }

        public EnWhereRemItem ToEntity() {
            // UserId is not set here; the user goes to the provider as a separate argument.
            return new EnWhereRemItem() { Key = Key, Name = Name, Value = WhereListApply.ListToString(Where), IsDefault = IsDefault };
        }
    }

    /// <summary>
    /// 某用户记住的查询条件
    /// </summary>
    public interface IWhereRem {
        IList<WhereRemItem> ListItems(string key);

        KeyText<bool> Save(WhereRemItem item);
    }

    public interface IWhereRemProvider {
        IList<WhereRemItem> ListWhereRemItems(string userId, string key);

        KeyText<bool> Save(string userId, WhereRemItem value);

        IWhereRem GetWhereRem(string userId);
    }

    public class WhereRemImpl : IWhereRem {
        public WhereRemImpl(IWhereRemProvider provider, string userId) {
            Provider = provider;
            UserId = userId;
        }

        public IWhereRemProvider Provider { get; private set; }

        public string UserId { get; private set; }

        public IList<WhereRemItem> ListItems(string key) {
            return Provider.ListWhereRemItems(UserId, key);
        }

        public KeyText<bool> Save(WhereRemItem item) {
            return Provider.Save(UserId, item);
        }
    }

    /// <summary>
    /// 按键缓存读到的条件，保存后该键重读
    /// </summary>
    public class WhereRemBuf : IWhereRem {
        Dictionary<string, IList<WhereRemItem>> buf = new Dictionary<string, IList<WhereRemItem>>();

        public WhereRemBuf(IWhereRem inner) {
            Inner = inner;
        }

        public IWhereRem Inner { get; private set; }

        public IList<WhereRemItem> ListItems(string key) {
            IList<WhereRemItem> items;
            // The inner store's list is cached and handed out as is, so a change one caller makes
            // to it is seen by later callers.
            if (!buf.TryGetValue(key, out items)) {
                items = Inner.ListItems(key);
                buf[key] = items;
            }
            return items;
        }

        public KeyText<bool> Save(WhereRemItem item) {
            // The cache is dropped before saving, so the next ListItems for that key re-reads,
            // whether or not the save succeeded.
            buf.Remove(item.Key);
            return Inner.Save(item);
        }
    }
}
