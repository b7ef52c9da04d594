using System.Runtime.Serialization;

namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// e-Taxオンラインのエラー情報
    /// </summary>
    [DataContract]
    class ApiErrorObject
    {
        /// <summary>
        /// エラー情報
        /// </summary>
        [DataMember(Order = 0, Name = "error")]
        public ApiErrorInfo ErrorInfo { get; set; }
    }


    /// <summary>
    /// e-Taxオンラインのエラー情報
    /// </summary>
    [DataContract]
    class ApiErrorInfo
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        [DataMember(Order = 0, Name = "errorCode")]
        public int ApiErrorCode { get; set; }


        /// <summary>
        /// エラー詳細メッセージ
        /// 国税庁処理の詳細エラー(どうして)を返すが、詳細な説明(どうすればいいか)がないので、表示不可
        /// </summary>
        [DataMember(Order = 1, Name = "message")]
        public string Message { get; set; }
    }
}
