/*
 * Describes one file entry of a manifest as plain serializable properties: relative path, write
 * time, extension, size, version and MD5 fingerprint.
 */
namespace Evrinia.Update {
    /// <summary>
    /// 文件描述（清单中的一项）
    /// </summary>
    [System.Serializable()]
    public class EnFileDepict {
        /// <summary>
        /// 相对于程序目录的文件全名
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// Held as a string, not a DateTime, so its format is whatever the producer wrote.
        /// </summary>
        public string LastWriteTimeUtc { get; set; }
        public string Extension { get; set; }
        public long Length { get; set; }
        public string FileVersion { get; set; }
        /// <summary>
        /// MD5文件指纹
        /// </summary>
        public string MD5Str { get; set; }
    }
}
