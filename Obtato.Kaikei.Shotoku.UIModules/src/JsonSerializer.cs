/*
 * Converts objects to and from JSON text with DataContractJsonSerializer, using an in-memory UTF-8
 * buffer in both directions so the two methods round-trip.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Obtato.Kaikei.Shotoku.UIModules
{
    /// <summary>
    /// JSONシリアライズ処理
    /// </summary>
    public class JsonSerializer
    {
        /// <summary>
        /// オブジェクトをJSON文字列に変換する
        /// </summary>
        public static string Serialize<T>(T data)
        {
            string json = string.Empty;
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, data);
                // ToArray takes the whole written buffer, which is decoded as UTF-8, the same
                // encoding Deserialize uses for its input.
                json = Encoding.UTF8.GetString(stream.ToArray());
            }
            return json;
        }

        /// <summary>
        /// JSON文字列をオブジェクトに変換する
        /// </summary>
        public static T Deserialize<T>(string data)
        {
            T result;
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                // The contract type is T itself, so text from Serialize<T> must be read back with
                // the same T.
                result = (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
            return result;
        }
    }
}
