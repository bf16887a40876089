/*
 * Updates the files beside this executable from a server. Main gets the settings from the
 * arguments, or from the client config file when no arguments are given, and passes them to
 * UpdateFiles. UpdateFiles downloads a manifest, compares its MD5 values with the local files,
 * downloads new or changed files into a temporary folder, backs up the current copies and then
 * overwrites them. Main then writes the per-file states to the update log and restarts the main
 * program.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace Evrinia.Update {
    public static class Program {
        /// <summary>
        /// 传入的参数：主程序名 服务器地址
        /// </summary>
        public static string[] Args = new string[0];

        [STAThread]
        static void Main(string[] args) {
            Args = args;
            Application.EnableVisualStyles();
            EnClientCfg cfg = ClientCommon.GetClientCfgFromArgs();
            // The config file is read only when there are no arguments at all, so arguments that
            // cannot be parsed never fall back to it.
            if (cfg == null && args.Length == 0) cfg = ClientCommon.LoadClientCfgFile();
            if (cfg == null) {
                // The error box appears only for two or fewer arguments; with more, a failed parse
                // exits silently.
                if (args.Length <= 2)
                    MessageBox.Show("运行自动更新传递的参数错误：主程序名 服务器地址", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string appDir = new FileInfo(Application.ExecutablePath).DirectoryName;
            IList<EnFileDepict_View> values = UpdateFiles(cfg, appDir);
            // A null result means the manifest could not be downloaded or loaded, so nothing is
            // logged and the main program is not started.
            if (values == null) return;
            ClientCommon.WriteUpdateLog(values);
            if (!string.IsNullOrEmpty(cfg.MainProgramName) && File.Exists(Path.Combine(appDir, cfg.MainProgramName)))
                Process.Start(Path.Combine(appDir, cfg.MainProgramName));
        }
        /// <summary>
        /// 下载清单，比较MD5，下载新增或变化的文件，备份后替换
        /// 返回每个文件的操作状态；清单不可用时返回null
        /// </summary>
        public static IList<EnFileDepict_View> UpdateFiles(EnClientCfg cfg, string appDir) {
            string tempDir = appDir + CommDefine.SplitChar_Folder + CommDefine.ClientTempFolder;
            string bakDir = appDir + CommDefine.SplitChar_Folder + CommDefine.ClientBakFolder;
            string manifestFile = tempDir + CommDefine.SplitChar_Folder + CommDefine.ManifestFileName;
            Directory.CreateDirectory(tempDir);
            WebClient client = new WebClient();
            try {
                client.DownloadFile(cfg.Url + CommDefine.SplitChar_Url + CommDefine.ManifestFileName, manifestFile);
            } catch (Exception ee) {
                MessageBox.Show("没能成功下载清单文件，错误信息：" + ee.Message, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            EnManifestFile manifest = CommDefine.LoadManifestFile(manifestFile);
            if (manifest == null) return null;
            #region 比较本地文件
            DirectoryInfo appDirInfo = new DirectoryInfo(appDir);
            List<EnFileDepict> localFiles = new List<EnFileDepict>();
            // The second argument is the length of the app folder path plus one separator; for
            // "C:\App" that is 7.
            CommDefine.LoopFolder_BuildFileDepict(appDirInfo, appDirInfo.FullName.TrimEnd(Path.DirectorySeparatorChar).Length + 1, localFiles);
            List<EnFileDepict_View> values = new List<EnFileDepict_View>();
            // A manifest with null Items is treated as empty.
            foreach (EnFileDepict item in manifest.Items ?? new EnFileDepict[0]) {
                EnFileDepict local = CommDefine.FileListFirstOrDefault(localFiles, item.FullName);
                // Files whose MD5 matches are not added, so the list holds only missing or changed
                // files.
                if (local == null) values.Add(new EnFileDepict_View(item) { State = UpdateState.WillBeDownload });
                else if (local.MD5Str != item.MD5Str) values.Add(new EnFileDepict_View(item) { State = UpdateState.WillBeUpdate });
            }
            #endregion
            #region 下载
            DownloadProgressFm fm = new DownloadProgressFm();
            // The maximum is at least 1, because the list is empty when nothing has changed.
            fm.ProcessPb.Maximum = Math.Max(values.Count, 1);
            fm.Show();
            foreach (EnFileDepict_View item in values) {
                fm.NoticeLab.Text = "文件：" + item.FullName;
                item.State = UpdateState.AtDownload;
                // Downloads run on the UI thread, so pumping messages here lets the progress form
                // repaint.
                Application.DoEvents();
                string tempFile = tempDir + CommDefine.SplitChar_Folder + item.FullName;
                try {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(tempFile)));
                    // Folder separators in the relative name become URL separators, so that
                    // subfolders map to server paths.
                    client.DownloadFile(cfg.Url + CommDefine.SplitChar_Url + item.FullName.Replace(CommDefine.SplitChar_Folder, CommDefine.SplitChar_Url), tempFile);
                    item.State = UpdateState.DownloadSuccess;
                } catch (Exception ee) {
                    item.State = UpdateState.DownloadError;
                    item.ErrorInfo = ee.Message;
                }
                fm.ProcessPb.Value++;
            }
            #endregion
            #region 备份并替换
            // This runs after every download has finished and before any local file is
            // overwritten.
            if (!string.IsNullOrEmpty(cfg.MainProgramName)) ClientCommon.KillAppExe(cfg.MainProgramName);
            foreach (EnFileDepict_View item in values) {
                // Files that failed to download are skipped, so their old local copies stay
                // untouched.
                if (item.State != UpdateState.DownloadSuccess) continue;
                string target = appDir + CommDefine.SplitChar_Folder + item.FullName;
                try {
                    Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(target)));
                    if (File.Exists(target)) {
                        // The backup keeps the same relative path under the backup folder, and it
                        // overwrites any earlier backup.
                        string bak = bakDir + CommDefine.SplitChar_Folder + item.FullName;
                        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(bak)));
                        File.Copy(target, bak, true);
                    }
                    File.Copy(tempDir + CommDefine.SplitChar_Folder + item.FullName, target, true);
                } catch (Exception ee) {
                    // A failed backup or copy is also reported as DownloadError, with the
                    // exception message kept.
                    item.State = UpdateState.DownloadError;
                    item.ErrorInfo = ee.Message;
                }
            }
            // This also deletes the downloaded manifest, since it was saved inside the temporary
            // folder.
            Directory.Delete(tempDir, true);
            #endregion
            fm.Close();
            return values;
        }
    }
}
