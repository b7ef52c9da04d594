/*
 * Converts a FileInfoBase entity to a UTF-8 XML string and back, and follows an entity's chain of
 * first children. GetEntity reverses GetEntityString, since both use an XmlSerializer for
 * FileInfoBase over UTF-8 bytes.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Torrera.Transfer.Core;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public class YDUtils
    {
        /// <summary>
        /// エンティティから文字列に変換する
        /// </summary>
        /// <param name="entity">エンティティ</param>
        /// <returns>文字列</returns>
        public static string GetEntityString(FileInfoBase entity)
        {
            string file = string.Empty;

            // 変換
            using (var stream = new MemoryStream())
            {
                var serializer = new XmlSerializer(typeof(FileInfoBase));
                serializer.Serialize(stream, entity);
                // ToArray copies the whole buffer whatever the stream position is, so the complete
                // XML document is decoded.
                file = Encoding.UTF8.GetString(stream.ToArray());
            }

            return file;
        }

        /// <summary>
        /// ストリームよりエンティティを復元する
        /// </summary>
        /// <param name="stream">ストリーム</param>
        /// <returns>エンティティ</returns>
        public static FileInfoBase GetEntity(StreamContainer stream)
        {
            FileInfoBase entity = null;

            // 変換
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(stream.Parameter)))
            {
                var serializer = new XmlSerializer(typeof(FileInfoBase));
                // Deserialize throws on malformed XML, and nothing here catches it.
                entity = (FileInfoBase)serializer.Deserialize(ms);
            }

            return entity;
        }

        /// <summary>
        /// 終端のエンティティを取得して返却する
        /// </summary>
        public static FileInfoBase GetTerminalEntity(FileInfoBase entity)
        {
            // Only ChildInfo[0] is followed at each level. For A with children B and C, where B
            // has child D, the result is D; an entity with no children is returned as it is.
            while (entity.ChildInfo.Count > 0)
            {
                entity = entity.ChildInfo[0];
            }
            return entity;
        }

        /// <summary>
        /// 終端のフォルダエンティティを取得して返却する
        /// </summary>
        public static FileInfoBase GetTerminalEntityFolder(FileInfoBase entity)
        {
            FileInfoBase ret = null;

            while (entity.ChildInfo.Count > 0)
            {
                // Keeps the last entity that still had a child, which is the parent of the
                // terminal entity: B in the example above. An entity without children gives null.
                ret = entity;
                entity = entity.ChildInfo[0];
            }
            return ret;
        }
    }
}
