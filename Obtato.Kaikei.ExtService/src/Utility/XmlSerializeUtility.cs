/*
 * Deserializes an XML string into T by re-encoding it as UTF-8 and reading it with DTD processing
 * prohibited and no resolver, so a document with a DTD makes the read throw.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Obtato.Kaikei.ExtService.Utility
{
    public class XmlSerializeUtility
    {
        /// <summary>
        /// XMLのデシリアライズ
        /// </summary>
        /// <typeparam name="T">シリアライズ形式</typeparam>
        /// <param name="xmlData">XML文字列データ</param>
        /// <returns>
        /// デシリアライズしたオブジェクト
        /// </returns>
        public static T Deserialize<T>(String xmlData)
        {
            using (MemoryStream memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlData)))
            using (XmlReader xmlReader = new XmlTextReader(memoryStream) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null })
            {
                var serializer = new XmlSerializer(typeof(T));
                // Malformed XML propagates as an exception; HojinBangoWebApi reports it as E4999.
                return (T)serializer.Deserialize(xmlReader);
            }
        }

    }
}
