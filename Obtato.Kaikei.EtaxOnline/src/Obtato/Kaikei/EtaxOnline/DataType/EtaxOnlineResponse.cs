using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// e-Taxオンラインのレスポンス結果
    /// </summary>
    [Guid("C29DEA00-BB3A-4500-B664-379CB023F690")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(IEtaxOnlineResponse))]
    [DataContract]
    [ComVisible(true)]
    public class EtaxOnlineResponse : IEtaxOnlineResponse
    {
        /// <summary>
        /// リクエストのURL
        /// </summary>
        [ComVisible(true)]
        public string RequestUrl { get; set; }


        /// <summary>
        /// HTTPステータスコード
        /// </summary>
        [ComVisible(true)]
        public int HttpStatusCode { get; set; }


        /// <summary>
        /// エラーコード
        /// </summary>
        [ComVisible(true)]
        [DataMember(Order = 0, Name = "errorCode")]
        public int ErrorCode { get; set; }


        /// <summary>
        /// メッセージ.エラーの場合に解説を表示するための付帯情報を保持する
        /// </summary>
        [ComVisible(true)]
        [DataMember(Order = 1, Name = "message")]
        public string Message { get; set; } = "";
    }
}
