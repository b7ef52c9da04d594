using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// DataContractのクラスとJSON(UTF-8)の相互変換です。
    /// </summary>
    public static class JsonUtility
    {
        /// <summary>
        /// JSON文字列をクラスに変換します。
        /// </summary>
        public static T ToClassData<T>(this string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }

        /// <summary>
        /// クラスをJSONのバイト列(UTF-8)に変換します。
        /// </summary>
        public static byte[] ToJsonByteArray<T>(this T data)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(data == null ? typeof(T) : data.GetType()).WriteObject(stream, data);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// クラスをJSON文字列に変換します。
        /// </summary>
        public static string ToJsonString<T>(this T data)
        {
            return Encoding.UTF8.GetString(ToJsonByteArray(data));
        }

        /// <summary>
        /// JSON文字列を字下げした表示用の文字列にします。
        /// </summary>
        public static string FormatJsonString(string json)
        {
            return JToken.Parse(json).ToString(Formatting.Indented);
        }
    }

    /// <summary>
    /// Json.NETでオブジェクトをJSON文字列に変換します(DataContractのないクラス用)。
    /// </summary>
    public static class JsonNetUtility
    {
        public static string ToJsonString(object data)
        {
            return JsonConvert.SerializeObject(data);
        }
    }
}
