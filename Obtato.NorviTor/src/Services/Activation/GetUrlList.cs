/*
 * Fetches the list of service endpoints for the activation side and picks out the URLs that the
 * other services need. ExecuteService first checks the protect bytes with ProtectCode and refuses
 * to run on a mismatch. It then calls ACU_UrlList with the product ID and gyomu_cd 0, requires an
 * ACU_UrlListRes, and looks up each interface ID in the returned list through
 * FindUrlFromInterfaceID. A missing entry becomes an empty string rather than an error, so each
 * URL property holds either the matched URL or empty. The one-time token from the reply is exposed
 * alongside the URLs, and GetLicenseState reads CLAIF03000 from this type as its service URL.
 */
using System;
using Obtato.YmUtil;
using Obtato.IxroTo.Workflow;
using Obtato.IxroTo.Protect;
using UUR = Obtato.NorviTor.ACU_UrlListServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services.Activation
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
        /// CLAIF01040_ライセンス認証用サービスのURLを取得または設定します。
        /// </summary>
        public string CLAIF01040 { get; private set; }
        /// <summary>
        /// CLAIF02040_ライセンス認証確定用サービスのURLを取得または設定します。
        /// </summary>
        public string CLAIF02040 { get; private set; }
        /// <summary>
        /// CUAIF02000_お客様登録状態取得実行用サービスのURLを取得または設定します。
        /// </summary>
        public string CUAIF02000 { get; private set; }
        /// <summary>
        /// CLAIF03000_ライセンス認証状態取得用サービスのURLを取得または設定します。
        /// </summary>
        public string CLAIF03000 { get; private set; }
        /// <summary>
        /// CCMIF01000_Global Comサービス_COM-ID発行要求用サービスのURLを取得または設定します。
        /// </summary>
        public string CCMIF01000 { get; private set; }
        /// <summary>
        /// CUAIF04000_お客様登録情報取得サービス用サービスのURLを取得または設定します。
        /// </summary>
        public string CUAIF04000 { get; private set; }
        /// <summary>
        /// CLCIF02000_ライセンス認証JSOPPING送信サービス用サービスのURLを取得または設定します。
        /// </summary>
        public string CLCIF02000 { get; private set; }

        /// <summary>
        /// 使い捨て暗号鍵交換で受け取ったワンタイムトークンを取得または設定します。
        /// </summary>
        public string OnetimeToken { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private GetUrlList() { }

        /// <summary>
        /// サービスを実行します。
        /// </summary>
        public static GetUrlList ExecuteService(byte[] protect, string url, int productID)
        {
            // This gate runs before any logging or network access. A mismatched protect array
            // therefore throws ProtectedException without contacting the server.
            if (!ProtectCode.IsMatch(protect))
            {
                throw new ProtectedException();
            }

            logger.Info(new MaintenanceCode(40000), "(WF)ライセンス認証URL取得開始します。");

            //1.ライセンス認証URLリストを取得する
            //1-1.ライセンス認証URLリスト取得を行う
            var url_list_req = new UUR.UrlReq_V2_0();
            url_list_req.product_id = productID;
            // The deactivation variant of this class sends 1 here to the same ACU_UrlList method
            // and looks up CLDIF interface IDs instead.
            url_list_req.gyomu_cd = 0;
            var response = WCFClientFactory.ExecuteService<UUR.ACU_UrlListServiceClient>(
                url, MethodName, url_list_req);
            var res_cont = response.Response as UUR.ResContBase;
            var res_success = res_cont as UUR.ACU_UrlListRes;
            if (res_success == null)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(40001), "(WF)ライセンス認証URL取得終了しました。");

            // Each property is looked up on its own in the same list, so one missing interface ID
            // leaves only that property empty.
            return new GetUrlList
            {
                CLAIF01040 = FindUrlFromInterfaceID(res_success.list, "CLAIF01040"),
                CLAIF02040 = FindUrlFromInterfaceID(res_success.list, "CLAIF02040"),
                CUAIF02000 = FindUrlFromInterfaceID(res_success.list, "CUAIF02000"),
                CLAIF03000 = FindUrlFromInterfaceID(res_success.list, "CLAIF03000"),
                CCMIF01000 = FindUrlFromInterfaceID(res_success.list, "CCMIF01000"),
                CUAIF04000 = FindUrlFromInterfaceID(res_success.list, "CUAIF04000"),
                CLCIF02000 = FindUrlFromInterfaceID(res_success.list, "CLCIF02000"),
                OnetimeToken = response.OnetimeToken,
            };
        }

        /// <summary>
        /// URLリストから、指定されたインターフェースIDのものを取得する。
        /// </summary>
        /// <param name="list">URLリスト</param>
        /// <param name="interfaceID">インターフェースID</param>
        /// <returns>該当するインターフェースIDを持つURL</returns>
        private static string FindUrlFromInterfaceID(UUR.ACU_UrlListRes.ActivateInfo[] list, string interfaceID)
        {
            try
            {
                // Array.Find returns the first match, so when interface IDs repeat, the earlier
                // entry wins. A null list makes it throw ArgumentNullException, which the empty
                // catch below turns into an empty string.
                var info = Array.Find(list, i => i.interfaceId == interfaceID);
                if (info != null)
                    return info.url;
            }
            catch{}
            // Reached when nothing matched or the lookup threw. For example, a list holding only
            // CLAIF01040 gives string.Empty for CLCIF02000.
            return string.Empty;
        }
    }
}
