using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// ファイルダウンロード向け応答電文
    /// </summary>
    [DataContract(Namespace = "")]
    public class PollingDownloadFileDto
    {
        /// <summary>
        /// 電文エラー時に表示するエラーコード
        /// </summary>
        public const int ErrorCode = 996;

        /// <summary>
        /// エラー有無
        /// </summary>
        [DataMember(Order = 0, Name = "has_error")]
        public bool HasError { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [DataMember(Order = 1, Name = "error_message")]
        public string ErrorMessage { get; set; }
    }
}
