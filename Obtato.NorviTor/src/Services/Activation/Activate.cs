/*
 * Sends the license activation request to the web service and wraps the reply. ExecuteService
 * fills a CertLicenseReq with the install ID, major version, computer name and the LicenseActive
 * command, then calls the ACU_CertLicense method through WCFClientFactory. The reply is accepted
 * only when it is a CertLicenseRes. The one-time token read from the reply comes back with the
 * result, and FixActivate takes an onetimeToken parameter that it passes to the same factory.
 */
using Obtato.YmUtil;
using Obtato.IxroTo;
using ACCLR = Obtato.NorviTor.ACU_CertLicenseServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services.Activation
{
    /// <summary>
    /// ライセンス認証処理の送信のサービスを扱います。
    /// </summary>
    internal class Activate
    {
        /// <summary>
        /// Shared by every call. The end entry is written only after a reply of the success type,
        /// so a start entry with no end entry marks a call that threw.
        /// </summary>
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_CertLicense";

        /// <summary>
        /// 認証番号の文字列を取得または設定します。
        /// </summary>
        public string ActivationNumber { get; private set; }

        /// <summary>
        /// 戻り値を取得または設定します。
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// 暗号鍵交換で受け取った、ワンタイム用のドメインのトークンを取得するプロパティと設定します。
        /// </summary>
        public string OnetimeToken { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private Activate() { }

        /// <summary>
        /// Webサーバーに接続し、WCFによりライセンス認証を行う。
        /// </summary>
        /// <param name="url">WCFの呼び出し先のURL</param>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <param name="installID">インストールID</param>
        /// <param name="computerName">認証を行うコンピュータ名</param>
        public static Activate ExecuteService(string url, int majorVersion, string installID, string computerName)
        {
            logger.Info(new MaintenanceCode(40002), "(WF)ライセンス認証開始しました。");

            //1.ライセンス認証リクエストを送信
            //1-1.ライセンス認証リクエストの作成
            var license_req = new ACCLR.CertLicenseReq();
            license_req.product_m_ver = majorVersion;
            // This command marks the request as the activation step. FixActivate sends a request
            // of the same shape with the CertLicenseFix command instead.
            license_req.type = (int)Obtato.IxroTo.Workflow.License.CommandType.LicenseActive;
            license_req.id = installID;
            license_req.referer_type = (int)ACCLR.CertLicenseReq_referer_type.制御コード指定;
            license_req.computer_name = computerName;
            license_req.sender = "ObtatoProduct";
            // No onetimeToken is passed, so the factory's default of null is used. The token the
            // server returns is kept in response.OnetimeToken.
            var response = WCFClientFactory.ExecuteService<ACCLR.ACU_CertLicenseServiceClient>(
                url, MethodName, license_req);
            var res_cont = response.Response as ACCLR.ResContBase;
            var res_success = res_cont as ACCLR.CertLicenseRes;
            // Success is judged by the reply type alone, not by its result code, so Result is
            // returned exactly as the server sent it. Any other ResContBase reply becomes an
            // SVResponseExceptionBase carrying its result, message ID and message.
            if (res_success == null)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(40003), "(WF)ライセンス認証終了しました。");

            return new Activate
            {
                ActivationNumber = res_success.id,
                Result = res_success.result,
                OnetimeToken = response.OnetimeToken,
            };
        }
    }
}
