/*
 * Root object read from the manifest XML, holding its file descriptions.
 */
namespace Evrinia.Update {

    [System.Serializable()]
    public class EnManifestFile {
        /// <summary>
        /// 文件描述列表
        /// </summary>
        public EnFileDepict[] Items { get; set; }
        /// <summary>
        /// XmlSerializer and XmlDeserialize's new() constraint require this public parameterless
        /// constructor.
        /// </summary>
        public EnManifestFile() { }
    }
}
