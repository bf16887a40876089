/*
 * Shows save and open file dialogs with an optional preset file name and folder, returning the
 * chosen path or null, and adds a file-existence check that tolerates null.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace TorsaRen.Extend {
    /// <summary>
    /// 文件对话框；取消时返回 null
    /// </summary>
    public static class ExIO {
        public static string GetSaveFileName(string filter, string defaultFileName, string initialDirectory = null) {
            using (SaveFileDialog dlg = new SaveFileDialog()) {
                return ShowDialog(dlg, filter, defaultFileName, initialDirectory);
            }
        }

        public static string GetOpenFileName(string filter, string fileName = null, string initialDirectory = null) {
            using (OpenFileDialog dlg = new OpenFileDialog()) {
                return ShowDialog(dlg, filter, fileName, initialDirectory);
            }
        }

        /// <summary>
        /// Null or empty paths return false before the file system is asked.
        /// </summary>
        public static bool FileExist(string path) {
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        static string ShowDialog(FileDialog dlg, string filter, string fileName, string initialDirectory) {
            dlg.Filter = filter;
            // Restores the process's current directory after the dialog closes, so browsing does
            // not change how relative paths resolve elsewhere.
            dlg.RestoreDirectory = true;
            // A null or empty name leaves the dialog's own default in place. The initial directory
            // is handled the same way below.
            if (!string.IsNullOrEmpty(fileName)) {
                dlg.FileName = fileName;
            }
            if (!string.IsNullOrEmpty(initialDirectory)) {
                dlg.InitialDirectory = initialDirectory;
            }
            // Anything other than OK, such as Cancel or closing the window, gives null.
            return dlg.ShowDialog() == DialogResult.OK ? dlg.FileName : null;
        }
    }
}
