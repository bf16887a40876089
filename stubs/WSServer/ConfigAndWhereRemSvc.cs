// Stand-in for the SimpleVC server's ConfigAndWhereRemSvc.asmx: each user's config items and remembered query conditions.
using System.Web.Services;
using TorsaRen.Extend;
using TorsaRen.Framework.Config;
using TorsaRen.Framework.Criterion;

namespace Evrinia.SimpleVC.Stub {
    using System.Linq;

    [WebService(Namespace = "http://tempuri.org/")]
    public class ConfigAndWhereRemSvc : SvcBase {
        /// <summary>
        /// 用户的配置值，没有时 null
        /// </summary>
        [WebMethod(EnableSession = true)]
        public string ConfigReadString(string userId, string section, string key) {
            return Read(() => {
                CheckLogin();
                ConfigItem item = Store.Configs.FirstOrDefault(x => x.UserId == userId && x.Section == section && x.Key == key);
                return item == null ? null : item.Value;
            });
        }

        [WebMethod(EnableSession = true)]
        public bool ConfigWriteString(string userId, string section, string key, string value) {
            return Read(() => {
                CheckLogin();
                ConfigItem item = Store.Configs.FirstOrDefault(x => x.UserId == userId && x.Section == section && x.Key == key);
                if (item == null) Store.Configs.Add(item = new ConfigItem { UserId = userId, Section = section, Key = key });
                item.Value = value;
                return true;
            });
        }

        /// <summary>
        /// 保存查询条件，同用户同键同名的替换
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> SaveWhereRem(EnWhereRemItem value) {
            return Do(() => {
                CheckLogin();
                if (string.IsNullOrWhiteSpace(value.Name)) return new KeyText<bool>(false, "名称不能为空");
                Store.WhereRems.RemoveAll(x => x.UserId == value.UserId && x.Key == value.Key && x.Name == value.Name);
                Store.WhereRems.Add(value);
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public void DeleteWhereRem(string userId, string key, string name) {
            Read(() => {
                CheckLogin();
                return Store.WhereRems.RemoveAll(x => x.UserId == userId && x.Key == key && x.Name == name);
            });
        }

        /// <summary>
        /// 设为该键的默认条件（同键的其余取消默认）
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> SetDefaultWhereRem(string userId, string key, string name) {
            return Do(() => {
                CheckLogin();
                var items = Store.WhereRems.Where(x => x.UserId == userId && x.Key == key).ToList();
                if (!items.Any(x => x.Name == name)) return new KeyText<bool>(false, "查询条件不存在：" + name);
                foreach (EnWhereRemItem item in items) item.IsDefault = item.Name == name;
                return Ok();
            });
        }

        [WebMethod(EnableSession = true)]
        public ConfigItem[] ListConfigItems(string userId) {
            CheckLogin();
            return Read(() => Store.Configs.Where(x => x.UserId == userId).ToArray());
        }

        [WebMethod(EnableSession = true)]
        public EnWhereRemItem[] ListWhereRemItems_User(string userId) {
            CheckLogin();
            return Read(() => Store.WhereRems.Where(x => x.UserId == userId).ToArray());
        }

        [WebMethod(EnableSession = true)]
        public EnWhereRemItem[] ListWhereRemItems_UserKey(string userId, string key) {
            CheckLogin();
            return Read(() => Store.WhereRems.Where(x => x.UserId == userId && x.Key == key).ToArray());
        }

        /// <summary>
        /// 清除用户的全部配置与查询条件
        /// </summary>
        [WebMethod(EnableSession = true)]
        public KeyText<bool> ResetUserConfig(long userId) {
            return Do(() => {
                CheckLogin();
                Store.Configs.RemoveAll(x => x.UserId == userId.ToString());
                Store.WhereRems.RemoveAll(x => x.UserId == userId.ToString());
                return Ok();
            });
        }
    }
}
