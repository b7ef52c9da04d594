using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart.DataDef
{
    /// <summary>
    /// スマート連携のデータクラスとJSON文字列の相互変換です。
    /// </summary>
    public static class DTSmartDataDefExt
    {
        /// <summary>
        /// DataContractのオブジェクトをJSON文字列にします。
        /// </summary>
        public static string ToJsonString<T>(this T data)
        {
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(T)).WriteObject(stream, data);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }

    [DataContract]
    public class CommonResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
    }

    [DataContract]
    public class IsViewerAliveResultDC : CommonResultDC
    {
        [DataMember]
        public bool IsAvailable { get; set; }
    }

    [DataContract]
    public class SmartOperationResultDC : CommonResultDC
    {
        [DataMember]
        public string[] SmartDataPathList { get; set; }
        [DataMember]
        public int SmartDataPathNum { get; set; }
        [DataMember]
        public bool DSGuidError { get; set; }
        [DataMember]
        public bool Rerun { get; set; }
        [DataMember]
        public bool ChangeDSGuid { get; set; }
    }
}
