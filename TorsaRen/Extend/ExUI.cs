/*
 * Wraps MessageBox for error, information and confirmation prompts, each with a fixed caption and
 * icon.
 */
using System;
using System.Windows.Forms;

namespace TorsaRen.Extend {
    /// <summary>
    /// 消息框
    /// </summary>
    public static class ExUI {
        public static void ShowErrInfo(string msg) {
            MessageBox.Show(msg, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowInfo(string msg) {
            MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Only OK returns true. Cancel, Esc and closing the box return false.
        /// </summary>
        public static bool Confirm(string msg) {
            return MessageBox.Show(msg, "确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static DialogResult ConfirmYesNoCancel(string msg) {
            return MessageBox.Show(msg, "确认", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }
    }
}
