/*
 * WinForms helpers that also run on Mono: posting window messages, programmatic clicks,
 * single-instance MDI children, deferred closing, and adding or removing tab pages without
 * duplicates. Some reach into private framework fields or types through reflection, and they do
 * nothing when the field is not found.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorsaRen.Extend {
    /// <summary>
    /// 窗体扩展
    /// </summary>
    public static class ExWinFm {
        [DllImport("user32.dll", EntryPoint = "PostMessage")]
        static extern bool NativePostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 向窗口的消息队列投递消息（可在非 UI 线程调用）
        /// </summary>
        public static bool PostMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam) {
            // Mono.Runtime exists only under Mono, so on .NET the user32 PostMessage is called
            // directly.
            if (Type.GetType("Mono.Runtime") == null) {
                return NativePostMessage(hWnd, msg, wParam, lParam);
            }
            // Mono 的 WinForms 不经 user32，由其 XplatUI 投递
            Type xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            // Looks for a static PostMessage with four parameters, an IntPtr first and an enum
            // second. The int message is converted to that enum. If no such method is found, the
            // result is false.
            foreach (MethodInfo m in xplat.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)) {
                ParameterInfo[] ps = m.GetParameters();
                if (m.Name == "PostMessage" && ps.Length == 4 && ps[0].ParameterType == typeof(IntPtr) && ps[1].ParameterType.IsEnum)
                    return (bool)m.Invoke(null, new object[] { hWnd, Enum.ToObject(ps[1].ParameterType, msg), wParam, lParam });
            }
            return false;
        }

        public static void ControlClick(this ToolStripItem item) {
            ExControl.ControlClick(item);
        }

        /// <summary>
        /// 清除窗体记下的上次关闭原因，使下一次关闭报告自己的原因
        /// </summary>
        public static void ResetCloseReason(Form form) {
            // The private field closeReason is looked up by name. When it is absent, the form is
            // left unchanged.
            FieldInfo f = typeof(Form).GetField("closeReason", BindingFlags.Instance | BindingFlags.NonPublic);
            if (f != null) {
                f.SetValue(form, CloseReason.None);
            }
        }

        /// <summary>
        /// MDI 子窗体单例：已打开则激活，否则新建并显示
        /// </summary>
        public static Form GetSinglerMdiChildFm(this Form mdiParent, Type formType) {
            foreach (Form child in mdiParent.MdiChildren) {
                // Only a child of exactly formType is reused, not a subclass, and disposed
                // children are skipped. A minimized child is restored before being activated.
                if (child.GetType() == formType && !child.IsDisposed) {
                    if (child.WindowState == FormWindowState.Minimized) {
                        child.WindowState = FormWindowState.Normal;
                    }
                    child.Activate();
                    return child;
                }
            }
            // formType needs a public parameterless constructor, or Activator throws.
            Form fm = (Form)Activator.CreateInstance(formType);
            fm.MdiParent = mdiParent;
            fm.Show();
            return fm;
        }

        public static TForm GetSinglerMdiChildFm<TForm>(this Form mdiParent) where TForm : Form {
            // The cast holds because the returned form is exactly of type TForm.
            return (TForm)GetSinglerMdiChildFm(mdiParent, typeof(TForm));
        }

        /// <summary>
        /// 关闭窗体；在 Load 等事件中调用时推迟到消息循环中关闭
        /// </summary>
        public static void FormClose(this Form form) {
            // BeginInvoke needs a window handle. With one, Close runs from the message loop after
            // the current handler such as Load returns. Without one, the form is closed at once.
            if (form.IsHandleCreated) {
                // Mono 在 Load 之后随即引发 Shown，.NET 则在推迟的关闭之后：要关闭的窗体不再引发 Shown
                FieldInfo shown = typeof(Form).GetField("shown_raised", BindingFlags.Instance | BindingFlags.NonPublic);
                // shown_raised is looked up by name, and setting it is skipped when the field is
                // absent.
                if (shown != null) shown.SetValue(form, true);
                form.BeginInvoke(new MethodInvoker(form.Close));
            } else {
                form.Close();
            }
        }

        public static void TryAdd(this TabControl tc, TabPage page) {
            // The Contains check means adding a page that is already present does nothing, and
            // removing one that is absent does nothing.
            if (!tc.TabPages.Contains(page)) {
                tc.TabPages.Add(page);
            }
        }

        public static void TryRemove(this TabControl tc, TabPage page) {
            if (tc.TabPages.Contains(page)) {
                tc.TabPages.Remove(page);
            }
        }
    }

    public static class ExControl {
        /// <summary>
        /// 以代码触发按钮或工具栏项的单击
        /// </summary>
        public static void ControlClick(Component c) {
            // ToolStripItem is tested first because it does not implement IButtonControl. Any
            // other component is ignored.
            if (c is ToolStripItem) {
                ((ToolStripItem)c).PerformClick();
            } else if (c is IButtonControl) {
                ((IButtonControl)c).PerformClick();
            }
        }
    }

    public static class ExControlTab {
        /// <summary>
        /// 回车时焦点移到下一个控件
        /// </summary>
        public static void EnterKeyDownToNextTab(object sender, KeyEventArgs e) {
            // Meant as a KeyDown handler. Keys other than Enter, and senders that are not
            // controls, pass through untouched.
            Control c = sender as Control;
            if (e.KeyCode != Keys.Enter || c == null) {
                return;
            }
            // Prefers the form so focus can move across nested containers, and falls back to the
            // direct parent.
            Control container = c.FindForm() ?? c.Parent;
            if (container != null) {
                // The arguments mean: move forward, tab stops only, include nested controls, and
                // wrap around at the end.
                container.SelectNextControl(c, true, true, true, true);
                e.Handled = true;
                // Stops the Enter key from also reaching the control as a KeyPress.
                e.SuppressKeyPress = true;
            }
        }
    }
}
