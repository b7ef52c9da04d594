using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ドライブのファイル一覧の1件です。
    /// </summary>
    [DataContract]
    public class ObtatoDriveFileInfoResult
    {
        [DataMember]
        public long FileId { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public ObtatoDriveFileInfoResult[] Children { get; set; }
    }
}
