using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// DataContractのクラスとXMLファイル・文字列の相互変換です。
    /// </summary>
    public static class XMLDataContrctUtility
    {
        /// <summary>
        /// XMLファイルを読み込みます。ファイルがないときは defaultValue を返します。
        /// </summary>
        public static T Load<T>(string path, T defaultValue = null) where T : class
        {
            if (!File.Exists(path))
            {
                return defaultValue;
            }
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        /// <summary>
        /// XMLファイルに保存します。既存のファイルは上書きします。
        /// </summary>
        public static void Save<T>(string path, T data) where T : class
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), Indent = true };
            using (var writer = XmlWriter.Create(path, settings))
            {
                new DataContractSerializer(typeof(T)).WriteObject(writer, data);
            }
        }

        /// <summary>
        /// XML文字列をクラスに変換します。
        /// </summary>
        public static T ToClassData<T>(string xml) where T : class
        {
            using (var reader = XmlReader.Create(new StringReader(xml)))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(reader);
            }
        }
    }
}
