/*
 * Builds the JSON body of the boot-parameter request. The two factories fix the execution mode and
 * product id, and the caller then fills the customer id and, for report sending, the Base64 form
 * data. The DataMember orders and names set the JSON key order and spelling, with the session id
 * first.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// ブートパラメータリクエスト
    /// </summary>
    [DataContract]
    class BootParamRequest
    {
        /// <summary>
        /// ブートパラメータ送信（申告データ送信モード）の情報を生成する
        /// </summary>
        /// <param name="productId">製品識別情報</param>
        /// <returns></returns>
        public static BootParamRequest CreateReportSendMode(string productId)
        {
            // Report-send mode. Xtx stays null until the caller sets it.
            return new BootParamRequest {
                Mode = "ReportSend",
                ProductId = productId
            };
        }

        /// <summary>
        /// ブートパラメータ送信（メッセージボックスモード）の情報を生成する
        /// </summary>
        /// <param name="productId">製品識別情報</param>
        /// <returns></returns>
        public static BootParamRequest CreateMessageBoxMode(string productId)
        {
            // Message-box mode. The caller sets only CustomerId afterwards, so Xtx stays null.
            // Each instance generates its own upper-case GUID for SessionGuid, and that value is
            // what the caller later gets back as the session id.
            return new BootParamRequest {
                Mode = "MessageBox",
                ProductId = productId
            };
        }

        /// <summary>
        /// 実行モード
        /// </summary>
        [DataMember(Order = 1, Name = "exemode")]
        public string Mode { get; set; }


        /// <summary>
        /// 製品識別情報
        /// </summary>
        [DataMember(Order = 2, Name = "productId")]
        public string ProductId { get; set; }


        /// <summary>
        /// SessionGUID
        /// </summary>
        [DataMember(Order = 0, Name = "id")]
        public string SessionGuid { get; set; } = Guid.NewGuid().ToString().ToUpper();


        /// <summary>
        /// 事業所データGUID
        /// </summary>
        [DataMember(Order = 3, Name = "customerNumber")]
        public string CustomerId { get; set; }


        /// <summary>
        /// 帳票作成一時ファイル
        /// </summary>
        [DataMember(Order = 4, Name = "xtx")]
        public string[] Xtx { get; set; }
    }
}
