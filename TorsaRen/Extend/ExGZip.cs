/*
 * Packs an object into a GZip-compressed BinaryFormatter byte array and restores it. The two
 * methods are inverses, and the object graph must be serializable.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Binary;

namespace TorsaRen.Extend {
    /// <summary>
    /// 对象二进制序列化后 GZip 压缩（数据包的传输格式）
    /// </summary>
    public static class ExGZip {
        public static byte[] SerializerObject(object value) {
            using (MemoryStream ms = new MemoryStream()) {
                // leaveOpen keeps ms usable after the GZipStream is disposed. That dispose writes
                // the final compressed block, so ToArray must run after the inner using ends.
                using (GZipStream zip = new GZipStream(ms, CompressionMode.Compress, true)) {
                    new BinaryFormatter().Serialize(zip, value);
                }
                return ms.ToArray();
            }
        }

        public static object DeserializeObject(byte[] data) {
            // Null or empty input returns null rather than failing inside GZip.
            if (data == null || data.Length == 0) {
                return null;
            }
            using (MemoryStream ms = new MemoryStream(data))
            using (GZipStream zip = new GZipStream(ms, CompressionMode.Decompress)) {
                return new BinaryFormatter().Deserialize(zip);
            }
        }
    }
}
