using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.DTYD.DataDef
{
    /// <summary>
    /// モジュールが返すJSON文字列をデータクラスへ変換します。
    /// </summary>
    /// <typeparam name="TSerializer">使用するシリアライザ(DataContractJsonSerializer)</typeparam>
    public static class DTYDDataDefExt<TSerializer> where TSerializer : XmlObjectSerializer
    {
        /// <summary>
        /// JSON文字列をクラスに変換します。nullや空文字はnullを返します。
        /// </summary>
        public static T ToClassData<T>(string json) where T : class
        {
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(stream);
            }
        }
    }

    [DataContract]
    public class ObtatoDriveDownloadDataResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
    }

    [DataContract]
    public class ObtatoDriveIsAvailableResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
        [DataMember]
        public bool IsAvailable { get; set; }
    }

    [DataContract]
    public class ObtatoDriveRefreshCacheFileResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
        [DataMember]
        public string DataPath { get; set; }
    }

    [DataContract]
    public class ObtatoDriveFileInfoResultDC
    {
        [DataMember]
        public long FileId { get; set; }
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public ObtatoDriveFileInfoResultDC[] Children { get; set; }
    }

    [DataContract]
    public class ObtatoDriveGetFileListResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
        [DataMember]
        public ObtatoDriveFileInfoResultDC[] Files { get; set; }
    }

    [DataContract]
    public class ObtatoDriveRenameDataResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
    }

    [DataContract]
    public class ObtatoDriveUploadCacheFileResultDC
    {
        [DataMember]
        public int ResultType { get; set; }
        [DataMember]
        public string ResultCode { get; set; }
        [DataMember]
        public string ResultMessage { get; set; }
    }
}
