/*
 * Persists a window's state and bounds in an IConfig section across runs. FormMemoryImpl reads the
 * value stored under the form's identify key and applies it when constructed, then writes the
 * current value back on FormClosed; a form implementing IMemoryForm supplies its own value, any
 * other form gets DefMemoryFormImpl's five fixed-width hex numbers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TorsaRen.Framework.Config;

namespace TorsaRen.Extend.ControlEx {
    /// <summary>
    /// 可记忆的窗体：标识及要记住的值
    /// </summary>
    public interface IMemoryForm {
        string GetIdentify();

        /// <summary>
        /// 要记住的值；null 表示不保存
        /// </summary>
        string GetRemValue();

        void SetRemValue(string value);
    }

    /// <summary>
    /// 缺省的窗体记忆：窗体状态与位置大小，以定长十六进制串保存
    /// </summary>
    public class DefMemoryFormImpl : IMemoryForm {
        public DefMemoryFormImpl(Form form) {
            Form = form;
        }

        public Form Form { get; private set; }

        public string GetIdentify() {
            // The full type name is the key, so every instance of one form class shares one saved
            // value.
            return Form.GetType().FullName;
        }

        public string GetRemValue() {
            // When minimized or maximized, RestoreBounds holds the normal-state rectangle, so the
            // saved size is the one to return to.
            Rectangle r = Form.WindowState == FormWindowState.Normal ? Form.Bounds : Form.RestoreBounds;
            return ExConvertHex.GetHexStr((int)Form.WindowState) + ExConvertHex.GetHexStr(r.Left) + ExConvertHex.GetHexStr(r.Top)
                + ExConvertHex.GetHexStr(r.Width) + ExConvertHex.GetHexStr(r.Height);
        }

        public void SetRemValue(string value) {
            SetRemValue(value, true);
        }

        /// <summary>
        /// 恢复；isLocation 为 false 时只恢复状态与大小。值不完整时不变
        /// </summary>
        public void SetRemValue(string value, bool isLocation) {
            // Five values in the order GetRemValue writes them: state, left, top, width, height;
            // int.MinValue is passed as the fallback, and getting it back for any value aborts
            // before the form is touched.
            int[] v = new int[5];
            for (int i = 0; i < v.Length; i++) {
                v[i] = ExConvertHex.TryCutInt32(ref value, int.MinValue);
                if (v[i] == int.MinValue) {
                    return;
                }
            }
            if (v[3] <= 0 || v[4] <= 0) {
                return;
            }
            // Location is applied only when the saved rectangle overlaps a screen's working area,
            // so a window saved on a monitor no longer attached keeps its default position.
            if (isLocation && Screen.FromRectangle(new Rectangle(v[1], v[2], v[3], v[4])).WorkingArea.IntersectsWith(new Rectangle(v[1], v[2], v[3], v[4]))) {
                Form.StartPosition = FormStartPosition.Manual;
                Form.Location = new Point(v[1], v[2]);
            }
            if (Form.FormBorderStyle == FormBorderStyle.Sizable || Form.FormBorderStyle == FormBorderStyle.SizableToolWindow) {
                Form.Size = new Size(v[3], v[4]);
            }
            // Only Maximized is reapplied; a saved Minimized state is not restored.
            if ((FormWindowState)v[0] == FormWindowState.Maximized) {
                Form.WindowState = FormWindowState.Maximized;
            }
        }
    }

    /// <summary>
    /// 窗体记忆：创建时从配置恢复窗体，关闭时保存
    /// </summary>
    public class FormMemoryImpl {
        public FormMemoryImpl(Form form, IConfig config, string section = "FormMemory") {
            Memory = form as IMemoryForm ?? new DefMemoryFormImpl(form);
            Config = config;
            Section = section;
            string value = config.ReadString(section, Memory.GetIdentify(), null);
            if (!string.IsNullOrEmpty(value)) {
                Memory.SetRemValue(value);
            }
            form.FormClosed += Form_FormClosed;
        }

        public IMemoryForm Memory { get; private set; }

        public IConfig Config { get; private set; }

        public string Section { get; private set; }

        void Form_FormClosed(object sender, FormClosedEventArgs e) {
            string value = Memory.GetRemValue();
            if (value != null) {
                Config.WriteString(Section, Memory.GetIdentify(), value);
            }
        }
    }
}
