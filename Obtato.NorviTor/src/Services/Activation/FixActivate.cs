/*
 * Confirms a license activation by sending the CertLicenseFix command to the ACU_CertLicenseFix
 * method. The caller's one-time token is handed to WCFClientFactory, which gives it to its header
 * behavior. The call is accepted only when the reply is a CertLicenseFixRes whose result is 0;
 * anything else becomes an SVResponseExceptionBase. Unlike Activate, no token is read back from
 * the reply, so the returned object holds just the result code.
 */
using Obtato.YmUtil;
using Obtato.IxroTo;
using ACCLFR = Obtato.NorviTor.ACU_CertLicenseFixServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services.Activation
{
    /// <summary>
    /// ライセンス認証処理の確定のサービスを扱います。
    /// </summary>
    internal class FixActivate
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_CertLicenseFix";

        /// <summary>
        /// 戻り値を取得または設定します。
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private FixActivate() { }

        /// <summary>
        /// Webサーバーに接続し、WCFによりライセンス認証処理の確定を行う。
        /// </summary>
        /// <param name="url">WCFの呼び出し先のURL</param>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <param name="installID">インストールID</param>
        /// <param name="computerName">認証を行うコンピュータ名</param>
        public static FixActivate ExecuteService(string url, int majorVersion, string installID, string computerName, string onetimeToken)
        {
            logger.Info(new MaintenanceCode(40004), "(WF)ライセンス認証確定開始しました。");

            //1.ライセンス認証確定リクエストを送信
            //1-1.ライセンス認証確定リクエストの作成
            var license_fix_req = new ACCLFR.CertLicenseReq();
            license_fix_req.product_m_ver = majorVersion;
            // The request fields match the activation step. Only the CertLicenseFix command
            // differs, and it marks this request as the confirmation.
            license_fix_req.type = (int)Obtato.IxroTo.Workflow.License.CommandType.CertLicenseFix;
            license_fix_req.id = installID;
            license_fix_req.referer_type = (int)ACCLFR.CertLicenseReq_referer_type.制御コード指定;
            license_fix_req.computer_name = computerName;
            license_fix_req.sender = "ObtatoProduct";
            // The token goes into the factory's WCFHttpHeaderBehavior. The ServiceResponse token
            // is dropped because only Response is read from it.
            var res_cont = WCFClientFactory.ExecuteService<ACCLFR.ACU_CertLicenseFixServiceClient>(
                url, MethodName, license_fix_req, onetimeToken).Response as ACCLFR.ResContBase;
            var res_success = res_cont as ACCLFR.CertLicenseFixRes;
            // This check is stricter than Activate: a fix reply with a nonzero result also fails,
            // so a returned FixActivate always has Result 0. For example, a CertLicenseFixRes with
            // result 1 throws with result 1 and its message.
            if (res_success == null || res_success.result != 0)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(40005), "(WF)ライセンス認証確定終了しました。");

            return new FixActivate
            {
                Result = res_success.result,
            };
        }
    }
}
