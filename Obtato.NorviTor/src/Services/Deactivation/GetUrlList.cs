/*
 * Fetches the endpoint list for deactivation from the ACU_UrlList method and extracts two URLs,
 * one to cancel a license and one to confirm the cancellation. It sends the product ID with
 * gyomu_cd 1, where the activation variant sends 0, and calls WCFClientFactory without a one-time
 * token. Unlike the activation variant, it has no protect check and keeps no token from the reply.
 */
using System;
using Obtato.YmUtil;
using Obtato.IxroTo.Workflow;
using UUR = Obtato.NorviTor.ACU_UrlListServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services.Deactivation
{
    /// <summary>
    /// Webサーバーからurlリストを取得する処理。
    /// </summary>
    /// <remarks>
    /// サービスインターフェイス仕様「サービス一覧_net」シートのサービス一覧に記載されているSVが定義されている。
    /// </remarks> 
    public class GetUrlList
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_UrlList";

        /// <summary>
        /// CLDIF01040_ライセンス認証解除用サービスのURLを取得または設定します。
        /// </summary>
        public string CLDIF01040 { get; private set; }

        /// <summary>
        /// CLDIF02040_ライセンス認証解除確定用サービスのURLを取得または設定します。
        /// </summary>
        public string CLDIF02040 { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private GetUrlList() { }

        /// <summary>
        /// サービスを実行します。
        /// </summary>
        public static GetUrlList ExecuteService(string url, int productID)
        {
            logger.Info(new MaintenanceCode(40100), "(WF)ライセンス認証解除URL取得開始します。");

            //1.ライセンス認証URLリストを取得する
            //1-1.ライセンス認証URLリスト取得を行う
            var url_list_req = new UUR.UrlReq_V2_0();
            url_list_req.product_id = productID;
            // The request type is the same as for the activation list; only this code differs
            // between the two.
            url_list_req.gyomu_cd = 1;
            var response = WCFClientFactory.ExecuteService<UUR.ACU_UrlListServiceClient>(url, MethodName, url_list_req);
            var res_cont = response.Response as UUR.ResContBase;
            var res_success = res_cont as UUR.ACU_UrlListRes;
            if (res_success == null)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(40101), "(WF)ライセンス認証解除URL取得終了しました。");

            // Each lookup takes the first entry with a matching interface ID and reads its url
            // directly. There is no fallback to an empty string as in the activation variant.
            return new GetUrlList
            {
                CLDIF01040 = Array.Find(res_success.list, info => info.interfaceId == "CLDIF01040").url,
                CLDIF02040 = Array.Find(res_success.list, info => info.interfaceId == "CLDIF02040").url,
            };
        }
    }
}
