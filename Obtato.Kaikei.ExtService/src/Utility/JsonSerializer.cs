/*
 * Converts objects to and from JSON with DataContractJsonSerializer through an in-memory stream,
 * using UTF-8 both ways. Each call builds a new serializer, and exceptions from bad input
 * propagate to the caller.
 */
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Obtato.Kaikei.ExtService.Utility
{
    public class JsonSerializer
    {
        public static string Serialize<T>(T data)
        {
            string jsonText = string.Empty;

            using (var stream = new MemoryStream())
            {
                var buf = new DataContractJsonSerializer(typeof(T));
                buf.WriteObject(stream, data);
                jsonText = Encoding.UTF8.GetString(stream.ToArray());
            }
            return jsonText;
        }

        public static T Deserialize<T>(string data)
        {
            T output;
            using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(data)))
            {
                DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(T));
                // Malformed JSON or mismatched types make ReadObject throw; InvoiceBangoWebApi
                // turns that into E2999.
                output = (T)deserializer.ReadObject(memoryStream);
            }
            return output;
        }
    }
}
