using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ドライブのファイル一覧取得の戻り値です。
    /// </summary>
    [DataContract]
    public class ObtatoDriveGetFileListResult
    {
        /// <summary>結果ステータス</summary>
        [DataMember]
        public ResultType ResultType { get; set; }

        /// <summary>結果コード</summary>
        [DataMember]
        public string ResultCode { get; set; }

        /// <summary>結果メッセージ(表示用)</summary>
        [DataMember]
        public string ResultMessage { get; set; }

        /// <summary>ルート直下のファイル(子を含む)</summary>
        [DataMember]
        public ObtatoDriveFileInfoResult[] Files { get; set; }
    }
}
