/*
 * Confirms a license deactivation by sending the FixCertLicenseDeactive command to the
 * ACU_CancelCertLicenseFix method, along with the caller's one-time token. The request mirrors the
 * one Deactivate sends, apart from the command type and the proxy namespace. Only a
 * CertCancelLicenseFixRes with result 0 counts as success. Every other reply, including a fix
 * reply with a nonzero result, throws SVResponseExceptionBase, and the token the server returns is
 * not read.
 */
using Obtato.YmUtil;
using Obtato.IxroTo;
using Obtato.IxroTo.Log;
using ACCLFR = Obtato.NorviTor.ACU_CancelCertLicenseFixServiceRef;

namespace Obtato.NorviTor.Services.Deactivation
{
    /// <summary>
    /// ライセンス認証解除処理の確定のサービスを扱います。
    /// </summary>
    internal class FixDeactivate
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_CancelCertLicenseFix";

        /// <summary>
        /// 戻り値を取得または設定します。
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private FixDeactivate() { }

        /// <summary>
        /// Webサーバーに接続し、WCFによりライセンス認証解除処理の確定を行う。
        /// </summary>
        /// <param name="url">WCFの呼び出し先のURL</param>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <param name="licenseID">ライセンスID</param>
        /// <param name="computerName">認証解除を行うコンピュータ名</param>
        public static FixDeactivate ExecuteService(string url, int majorVersion, string licenseID, string computerName, string onetimeToken)
        {
            logger.Info(new MaintenanceCode(40104), "(WF)ライセンス認証解除確定開始しました。");

            //1.ライセンス認証解除確定リクエストを送信
            //1-1.ライセンス認証解除確定リクエストの作成
            var license_fix_req = new ACCLFR.CertLicenseReq();
            license_fix_req.product_m_ver = majorVersion;
            // This command distinguishes the confirmation from the first deactivation request,
            // which uses LicenseDeactive.
            license_fix_req.type = (int)Obtato.IxroTo.Workflow.License.CommandType.FixCertLicenseDeactive;
            license_fix_req.id = licenseID;
            license_fix_req.referer_type = (int)ACCLFR.CertLicenseReq_referer_type.制御コード指定;
            license_fix_req.computer_name = computerName;
            license_fix_req.sender = "ObtatoProduct";
            // The onetimeToken argument is handed to the factory's header behavior. Only Response
            // is kept from the ServiceResponse.
            var res_cont = WCFClientFactory.ExecuteService<ACCLFR.ACU_CancelCertLicenseFixServiceClient>(
                url, MethodName, license_fix_req, onetimeToken).Response as ACCLFR.ResContBase;
            var res_success = res_cont as ACCLFR.CertCancelLicenseFixRes;
            // Both conditions are needed: the type test catches error replies, and the result test
            // catches a fix reply that reports failure. For example, result 5 throws with result
            // 5, so a returned FixDeactivate always has Result 0.
            if (res_success == null || res_success.result != 0)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(40105), "(WF)ライセンス認証解除確定終了しました。");

            return new FixDeactivate
            {
                Result = res_success.result,
            };
        }
    }
}
