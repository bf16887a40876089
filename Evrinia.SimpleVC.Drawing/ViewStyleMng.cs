/*
 * Defines the per-output schedule display settings and colors, and keeps them in a user IConfig
 * under the ScheduleView section. ViewStyleMng loads UI, print, export and publish settings plus
 * colors in its constructor, keyed as kind.property, and writes all of them back in
 * SaveScheduleViewCfg. Load and Save walk public instance properties by reflection, so a property
 * added to ScheduleViewCfg or ColorConfig is stored automatically as long as it is a bool, a Color
 * or an enum.
 */
using System;
using System.Drawing;
using System.Reflection;
using TorsaRen.Framework.Config;
using Evrinia.SimpleVC.Model;

namespace Evrinia.SimpleVC.Drawing {
    /// <summary>
    /// 一种课表输出（程序操作、打印、导出、发布）的显示设置
    /// </summary>
    public class ScheduleViewCfg {
        /// <summary>
        /// Initial values here double as the defaults Load passes when a key is missing from the
        /// config.
        /// </summary>
        public ScheduleViewSplit SplitOfAct { get; set; } = ScheduleViewSplit.NewLine;
        public ScheduleViewSplit SplitOfProperty { get; set; } = ScheduleViewSplit.NewLine;
        public bool SectionsOrderIsColumn { get; set; }
        public bool SelfStudyCourseIsShow { get; set; } = true;
        public bool Squad_CourseIsShortName { get; set; }
        public bool Squad_TeacherIsShow { get; set; } = true;
        public bool Teacher_SquadIsShortName { get; set; }
        public bool Teacher_CourseIsShortName { get; set; }
        public bool Classroom_SquadIsShortName { get; set; }
        public bool Classroom_CourseIsShow { get; set; } = true;
        public bool Classroom_CourseIsShortName { get; set; }
    }

    /// <summary>
    /// 课表配色
    /// </summary>
    public class ColorConfig {
        /// <summary>
        /// 格子的缺省背景色
        /// </summary>
        public static Color DefaultBackColor {
            // Static, so the reflection in Load and Save skips it and it is never stored.
            get { return SystemColors.Window; }
        }

        public Color FocusedBackColor { get; set; } = Color.LightSkyBlue;
        public Color LikeFocusedBackColor { get; set; } = Color.LightCyan;
        public Color ClashColor { get; set; } = Color.LightPink;
    }

    /// <summary>
    /// 用户的课表显示风格，经用户配置(IConfig)读写，节 ScheduleView，键为 种类.属性
    /// </summary>
    public class ViewStyleMng {
        const string cSection = "ScheduleView";

        /// <summary>
        /// config is used at once, so it must be non-null; each settings object starts from its
        /// initializers and is overwritten key by key.
        /// </summary>
        public ViewStyleMng(IConfig config) {
            Config = config;
            UICfg = (ScheduleViewCfg)Load(new ScheduleViewCfg(), ScheduleViewKind.UI.ToString());
            PrintCfg = (ScheduleViewCfg)Load(new ScheduleViewCfg(), ScheduleViewKind.Print.ToString());
            ExportCfg = (ScheduleViewCfg)Load(new ScheduleViewCfg(), ScheduleViewKind.Export.ToString());
            PublishCfg = (ScheduleViewCfg)Load(new ScheduleViewCfg(), ScheduleViewKind.Publish.ToString());
            ColorCfg = (ColorConfig)Load(new ColorConfig(), "Color");
            AutoSave = config.ReadBoolean(cSection, "AutoSave", true);
            AllLikeUICfg = config.ReadBoolean(cSection, "AllLikeUICfg", false);
            // Stored as a 64-bit value and cast to int; a missing key gives 15.
            FontSizeCfg = (int)config.ReadInt64(cSection, "FontSizeCfg", 15);
        }

        private IConfig Config { get; set; }

        public ScheduleViewCfg UICfg { get; private set; }
        public ScheduleViewCfg PrintCfg { get; private set; }
        public ScheduleViewCfg ExportCfg { get; private set; }
        public ScheduleViewCfg PublishCfg { get; private set; }
        public ColorConfig ColorCfg { get; private set; }
        /// <summary>
        /// 课表自动保存
        /// </summary>
        public bool AutoSave { get; set; }
        /// <summary>
        /// 打印、导出及发布的风格同于程序操作（UICfg）
        /// </summary>
        public bool AllLikeUICfg { get; set; }
        /// <summary>
        /// 课表字体填充系数(0--20)
        /// </summary>
        public int FontSizeCfg { get; set; }

        /// <summary>
        /// 保存全部设置
        /// </summary>
        public void SaveScheduleViewCfg() {
            Save(UICfg, ScheduleViewKind.UI.ToString());
            Save(PrintCfg, ScheduleViewKind.Print.ToString());
            Save(ExportCfg, ScheduleViewKind.Export.ToString());
            Save(PublishCfg, ScheduleViewKind.Publish.ToString());
            Save(ColorCfg, "Color");
            Config.WriteBoolean(cSection, "AutoSave", AutoSave);
            Config.WriteBoolean(cSection, "AllLikeUICfg", AllLikeUICfg);
            Config.WriteInt64(cSection, "FontSizeCfg", FontSizeCfg);
        }

        /// <summary>
        /// 输出所用的设置：AllLikeUICfg 时为 UICfg
        /// </summary>
        public ScheduleViewCfg GetCfg(ScheduleViewCfg cfg) {
            // Returns the shared UICfg instance itself, so changes made through the result also
            // change the UI settings.
            return AllLikeUICfg ? UICfg : cfg;
        }

        // 布尔、枚举与颜色属性逐个读写；缺省值为对象的初始值
        private object Load(object cfg, string kind) {
            foreach (PropertyInfo p in cfg.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                // Example: the print settings' SplitOfAct is read under key Print.SplitOfAct.
                string key = kind + "." + p.Name;
                object v = p.GetValue(cfg, null);
                if (v is bool) v = Config.ReadBoolean(cSection, key, (bool)v);
                else if (v is Color) v = Color.FromArgb((int)Config.ReadInt64(cSection, key, ((Color)v).ToArgb()));
                else v = Enum.ToObject(p.PropertyType, Config.ReadInt64(cSection, key, Convert.ToInt64(v)));
                p.SetValue(cfg, v, null);
            }
            return cfg;
        }

        private void Save(object cfg, string kind) {
            foreach (PropertyInfo p in cfg.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                string key = kind + "." + p.Name;
                object v = p.GetValue(cfg, null);
                if (v is bool) Config.WriteBoolean(cSection, key, (bool)v);
                else if (v is Color) Config.WriteInt64(cSection, key, ((Color)v).ToArgb());
                else Config.WriteInt64(cSection, key, Convert.ToInt64(v));
            }
        }
    }
}
