/*
 * Plain holder for the outcome of one polling HTTP exchange, keeping the HttpStatusCode together
 * with the header, the server error fields and the body text.
 */
using System.Net;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    public class PollingResult
    {
        public HttpStatusCode StatusCode { get; set; }
        // レスポンスのContent-Typeヘッダ
        public string ContentType { get; set; }

        // SMARTサーバから返却を受けたエラーコード
        public string ErrorCode { get; set; }
        // SMARTサーバから返却を受けたエラーメッセージ
        public string ErrorMessage { get; set; }

        // レスポンスのBodyをContent-Typeに依らずに読み込んだ文字列
        public string Body { get; set; }
    }
}
