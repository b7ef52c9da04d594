/*
 * Reads an object of type T from an XML string with XmlSerializer.
 */
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// XMLシリアライズユーティリティ
    /// </summary>
    public class XmlSerializeUtility
    {
        /// <summary>
        /// XML文字列をオブジェクトに変換する
        /// </summary>
        public static T Deserialize<T>(string xmlData)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(xmlData)))
            {
                // With XmlResolver null, external resources such as DTD entities are not fetched
                // while reading.
                using (XmlReader reader = new XmlTextReader(stream) { XmlResolver = null })
                {
                    var serializer = new XmlSerializer(typeof(T));
                    return (T)serializer.Deserialize(reader);
                }
            }
        }
    }
}
