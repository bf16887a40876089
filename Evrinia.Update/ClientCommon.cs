/*
 * Helpers for the update client: they check whether the process runs as a Windows administrator,
 * build an EnClientCfg from the command-line arguments or from the UpdateClient.cfg XML file, kill
 * running processes of a program by name, and append a timestamped block of per-file results to
 * UpdateClient.log next to the executable. The methods share no state. Both config builders report
 * failure by returning null, so callers must check the result before use.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace Evrinia.Update {
    /// <summary>
    /// 客户端通用方法
    /// </summary>
    public static class ClientCommon {
        /// <summary>
        /// 判断当前系统用户是否为管理员
        /// </summary>
        /// <returns></returns>
        public static bool IsAdministrator() {
            // Under UAC, an administrator account running unelevated has a filtered token, so this
            // check returns false until the process is elevated.
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            return windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
        }
        /// <summary>
        /// 获取传入的参数
        /// </summary>
        /// <returns></returns>
        public static EnClientCfg GetClientCfgFromArgs() {
            EnClientCfg clientCfg;
            // At most two arguments are accepted: the program name and the server address, in
            // either order. More than two shows an error box and returns null.
            if (Program.Args.Length > 2) {
                MessageBox.Show("运行自动更新传递的参数错误：主程序名 服务器地址", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            if ((Program.Args == null) || (Program.Args.Length == 0)) return null;
            clientCfg = new EnClientCfg();
            foreach (string item in Program.Args) {
                if (item.ToLower().StartsWith("http://") || item.ToLower().StartsWith("https://"))
                    clientCfg.Url = item;
                else clientCfg.MainProgramName = item;
            }
            #region 判断传入的主程序名是否可用
            // A program name is kept only if its extension is .exe in any case. "Main.bat" is
            // cleared to null, but the config is still returned as long as a Url exists.
            if (!string.IsNullOrEmpty(clientCfg.MainProgramName)) {
                FileInfo app = new FileInfo(clientCfg.MainProgramName);
                string extension = app.Extension;
                if (string.IsNullOrEmpty(extension) || extension.ToLower() != ".exe")
                    clientCfg.MainProgramName = null;
            }
            #endregion
            #region 判断Url是否可用
            if (!string.IsNullOrEmpty(clientCfg.Url) && (clientCfg.Url.EndsWith("/") || clientCfg.Url.EndsWith("\\")))
                clientCfg.Url = clientCfg.Url.Substring(0, clientCfg.Url.Length - 1);
            // The Url is mandatory. Without it the whole config is null, even if a valid program
            // name was given.
            if (string.IsNullOrEmpty(clientCfg.Url)) return null;
            #endregion
            return clientCfg;
        }
        /// <summary>
        /// 从配置文件加载配置
        /// </summary>
        /// <returns></returns>
        public static EnClientCfg LoadClientCfgFile() {
            string strCfgContent;
            try {
                // CommDefine.ClientCfg is a relative path, so it resolves against the current
                // working directory, not the executable's folder used by WriteUpdateLog.
                using (StreamReader reader = new StreamReader(CommDefine.ClientCfg, Encoding.UTF8)) {
                    strCfgContent = reader.ReadToEnd();
                }
            } catch {
                // Any read failure, such as a missing file, yields null instead of an exception.
                return null;
            }
            EnClientCfg config;
            try {
                // Malformed or mismatched XML also yields null, so callers cannot tell a missing
                // file from a bad one.
                config = CommDefine.XmlDeserialize<EnClientCfg>(strCfgContent);
            } catch {
                return null;
            }
            return config;
        }
        /// <summary>
        /// 关闭程序进程
        /// 返回关闭进程数量
        /// </summary>
        /// <param name="appFullName">程序完全名称</param>
        /// <returns></returns>
        public static int KillAppExe(string appFullName) {
            // ProcessName has no extension, so "Main.exe" (or "Main.EXE") becomes "Main"; the match
            // below is not case-sensitive either.
            string app = appFullName.ToLower().EndsWith(".exe") ? appFullName.Substring(0, appFullName.Length - 4) : appFullName;
            // Every running process is compared by lowercased, trimmed name against the stripped
            // program name.
            Process[] proces = System.Diagnostics.Process.GetProcesses();
            int i = 0;
            for (int n = 0; n <= proces.Length - 1; n++) {
                if (proces[n].ProcessName.ToLower().Trim() == app.ToLower().Trim()) {
                    try {
                        // Kill does not wait for the process to exit. Failures such as access
                        // denied or an already exited process are swallowed and not counted, so
                        // the result is the number of successful Kill calls.
                        proces[n].Kill();
                        i++;
                    } catch {
                    }
                }
            }
            return i;
        }
        /// <summary>
        /// 保存客户端日志文件
        /// 包含错误信息
        /// </summary>
        /// <param name="values"></param>
        /// <returns></returns>
        public static bool WriteUpdateLog(IList<EnFileDepict_View> values) {
            List<string> logInfo = new List<string>();
            foreach (var item in values) {
                logInfo.Add(item.ToString());
            }
            // The log goes next to the running executable, joined with a backslash, whatever the
            // working directory is.
            FileInfo info = new FileInfo(Application.ExecutablePath);
            string directory = info.DirectoryName;
            string path = directory + CommDefine.SplitChar_Folder + CommDefine.ClientLog;
            try {
                // The writer opens in append mode, so each call adds a new framed block and the
                // log keeps growing.
                using (StreamWriter writer = new StreamWriter(path, true)) {
                    writer.WriteLine("");
                    writer.WriteLine("================================");
                    // The timestamp is local time formatted with the current culture.
                    writer.WriteLine(System.DateTime.Now.ToString());
                    foreach (string item in logInfo) {
                        writer.WriteLine(item);
                    }
                    writer.WriteLine("================================");
                    writer.WriteLine("");
                }
                return true;
            } catch {
                // Any I/O failure is reported as false rather than thrown.
                return false;
            }
        }
    }
}
