/*
 * Shared names and helpers for the updater: constant file and folder names with path and URL
 * separators, plus static functions that hash files with MD5, convert objects to and from XML,
 * find file descriptions by path, load the manifest and walk a folder tree. BuileFileDepict builds
 * one EnFileDepict per file, holding path, UTC write time, extension, length, file version and
 * MD5. LoopFolder_BuildFileDepict calls it recursively and trims a fixed prefix from each path so
 * records hold relative names. LoadManifestFile reads the manifest and passes it to
 * XmlDeserialize, and FileListFirstOrDefault matches names case-insensitively.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Evrinia.Update {
    /// <summary>
    /// 通讯协议定义
    /// </summary>
    public static class CommDefine {
        /// <summary>
        /// 顶层通讯定义
        /// </summary>
        #region 常量
        /// <summary>
        /// 清单文件的名称
        /// 清单不断变化，程序需要不断变化
        /// </summary>
        public const string ManifestFileName = "UpdateManifest.xml";
        /// <summary>
        /// 模板文件夹名称
        /// </summary>
        public const string TemplateFolder = "UpdateTemplate";
        /// <summary>
        /// 例外文件夹
        /// </summary>
        public const string ExceptFolder = "UpdateExcept";
        /// <summary>
        /// 临时文件夹名称
        /// </summary>
        public const string ClientTempFolder = "UpdateClientTemp";
        /// <summary>
        /// 备份文件名称
        /// </summary>
        public const string ClientBakFolder = "UpdateClientBak";
        /// <summary>
        /// 客户端程序名称
        /// </summary>
        public const string ClientApp = "UpdateClient.exe";
        /// <summary>
        /// 客户端配置文件
        /// </summary>
        public const string ClientCfg = "UpdateClient.cfg";
        /// <summary>
        /// 客户端日志文件
        /// </summary>
        public const string ClientLog = "UpdateClient.log";
        /// <summary>
        /// 文件夹分割符号
        /// </summary>
        public const char SplitChar_Folder = '\\';
        /// <summary>
        /// URL分割符号
        /// </summary>
        public const char SplitChar_Url = '/';
        #endregion


        #region 公用函数
        /// <summary>
        /// 返回文件的MD5指纹
        /// </summary>
        /// <param name="path">文件名</param>
        /// <returns>MD5文件指纹</returns>
        public static string GetFileMD5String(string path) {
            StringBuilder s = new StringBuilder();
            // The whole file is streamed through MD5, so hashing time grows with file size.
            using (FileStream fs = System.IO.File.OpenRead(path)) {
                MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
                byte[] fileMd5ByteArray = MD5.ComputeHash(fs);
                MD5.Clear();
                // Each byte becomes two lowercase hex digits, so the result is always 32
                // characters. For example, byte 0x0A gives "0a".
                foreach (byte b in fileMd5ByteArray)
                    s.Append(b.ToString("x2"));
            }
            return s.ToString();
        }
        /// <summary>
        /// Xml序列化
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="values"></param>
        /// <returns></returns>
        public static string XmlSerializer<T>(T values) where T : class, new() {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            var stream = new MemoryStream();
            var setting = new System.Xml.XmlWriterSettings();
            // UTF-8 without a byte-order mark keeps the decoded string from starting with a BOM
            // character. Indent makes the output multi-line.
            setting.Encoding = new UTF8Encoding(false);
            setting.Indent = true;
            // The writer must be disposed before ToArray so that all buffered XML has been flushed
            // into the stream.
            using (var writer = System.Xml.XmlWriter.Create(stream, setting)) {
                serializer.Serialize(writer, values);
            }
            return Encoding.UTF8.GetString(stream.ToArray());
        }
        /// <summary>
        /// XML序列化反序列
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="values"></param>
        /// <returns></returns>
        public static T XmlDeserialize<T>(string values) where T : class, new() {
            StringReader strReader = new StringReader(values);
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(T));
            System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
            // With DTDs prohibited, a document containing a DOCTYPE throws an XmlException. With
            // no resolver, no external resources are fetched. Parse errors surface as exceptions
            // that the callers in this code catch.
            readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
            readerSettings.XmlResolver = null;
            return serializer.Deserialize(System.Xml.XmlReader.Create(strReader, readerSettings)) as T;
        }
        /// <summary>
        /// This is a linear scan comparing lowercased full names. It returns the first match, or
        /// null if none matches. The target must not be null.
        /// </summary>
        public static EnFileDepict FileListFirstOrDefault(List<EnFileDepict> fileList, string target) {
            target = target.ToLower();
            foreach (EnFileDepict item in fileList) {
                if (item.FullName.ToLower() == target) return item;
            }
            return null;
        }
        public static EnManifestFile LoadManifestFile(string manifestFileName) {
            FileInfo fileInfo = new FileInfo(manifestFileName);
            // A missing manifest returns null silently, while a read error or bad XML shows a
            // message box before returning null.
            if (!fileInfo.Exists) return null;
            string strManifestXml, message;
            try {
                using (StreamReader reader = new StreamReader(manifestFileName, Encoding.UTF8)) {
                    strManifestXml = reader.ReadToEnd();
                }
            } catch (System.Exception ee) {
                message = "没能成功装载清单文件，错误信息：" + ee.Message;
                System.Windows.Forms.MessageBox.Show(message, "错误信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            EnManifestFile manifestFile;
            try {
                manifestFile = CommDefine.XmlDeserialize<EnManifestFile>(strManifestXml);
            } catch {
                message = "清单文件格式错误";
                System.Windows.Forms.MessageBox.Show(message, "错误信息", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return null;
            }
            // Extension is recomputed from each item's FullName, replacing any value from the XML.
            // For example, "sub\a.dll" gives ".dll".
            foreach (var item in manifestFile.Items) {
                FileInfo file = new FileInfo(item.FullName);
                item.Extension = file.Extension;
            }
            return manifestFile;
        }
        /// <summary>
        /// 遍历目录文件并转化为文件描述
        /// </summary>
        /// <param name="directoryInfo"></param>
        /// <param name="fileFullNameCut"></param>
        /// <param name="result"></param>
        public static void LoopFolder_BuildFileDepict(DirectoryInfo directoryInfo, int fileFullNameCut, IList<EnFileDepict> result) {
            // The walk is depth-first: files are added in directory order and subfolders are
            // recursed into as they are met.
            FileSystemInfo[] fsInfos = directoryInfo.GetFileSystemInfos();
            foreach (FileSystemInfo fsInfo in fsInfos) {
                if (fsInfo is FileInfo) {
                    // DoEvents pumps the UI message queue so a form stays responsive during long
                    // scans, since hashing each file can be slow.
                    System.Windows.Forms.Application.DoEvents();
                    EnFileDepict item = BuileFileDepict(fsInfo as FileInfo);
                    // The first fileFullNameCut characters are dropped from the absolute path.
                    // With root "C:\App\" and a cut of 7, "C:\App\sub\a.dll" becomes "sub\a.dll".
                    item.FullName = item.FullName.Substring(fileFullNameCut);
                    result.Add(item);
                } else if (fsInfo is DirectoryInfo) {
                    LoopFolder_BuildFileDepict(fsInfo as DirectoryInfo, fileFullNameCut, result);
                }
            }
        }
        /// <summary>
        /// 文件转文件描述
        /// </summary>
        /// <param name="fileInfo"></param>
        /// <returns></returns>
        public static EnFileDepict BuileFileDepict(FileInfo fileInfo) {
            // FileVersion is null for files without a version resource, such as plain data files.
            System.Diagnostics.FileVersionInfo fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileInfo.FullName);
            string md5 = GetFileMD5String(fileInfo.FullName);
            // LastWriteTimeUtc is stored as a culture-formatted string, so it compares reliably
            // only when produced and read under the same culture.
            return new EnFileDepict() {
                FullName = fileInfo.FullName,
                LastWriteTimeUtc = fileInfo.LastWriteTimeUtc.ToString(),
                Extension = fileInfo.Extension,
                Length = fileInfo.Length,
                FileVersion = fileVersionInfo.FileVersion,
                MD5Str = md5
            };
        }
        #endregion
    }
}
