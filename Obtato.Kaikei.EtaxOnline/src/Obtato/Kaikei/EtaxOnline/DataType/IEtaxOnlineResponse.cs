using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// e-Taxオンラインのレスポンス結果
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    [Guid("0FE24394-4EA0-491A-A460-7800C3EF45F2")]
    public interface IEtaxOnlineResponse
    {
        /// <summary>
        /// リクエストのURL
        /// </summary>
        string RequestUrl { get; set; }


        /// <summary>
        /// HTTPステータスコード
        /// </summary>
        int HttpStatusCode { get; set; }


        /// <summary>
        /// エラーコード
        /// </summary>
        int ErrorCode { get; set; }


        /// <summary>
        /// メッセージ.エラーの場合に解説を表示するための付帯情報を保持する
        /// </summary>
        string Message { get; set; }
    }
}
