/*
 * Sends the license deactivation request to the ACU_CancelCertLicense method and wraps the reply.
 * ExecuteService fills a CertLicenseReq with the license ID, major version, computer name and the
 * LicenseDeactive command. It calls the service without a one-time token, then returns the reply's
 * ID and result together with the token the server sent back. Failures are split in two: a reply
 * of type UnregCertLicenseKeyRes raises SVResUnregInstNumException, and any other non-success
 * reply raises SVResponseExceptionBase. FixDeactivate takes an onetimeToken parameter for the
 * confirming call.
 */
using Obtato.YmUtil;
using Obtato.IxroTo;
using ACCLR = Obtato.NorviTor.ACU_CancelCertLicenseServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services.Deactivation
{
    /// <summary>
    /// ライセンス認証解除処理解除のサービスを扱います。
    /// </summary>
    internal class Deactivate
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_CancelCertLicense";

        /// <summary>
        /// 登録番号の文字列を取得または設定します。
        /// </summary>
        public string DeactivationNumber { get; private set; }

        /// <summary>
        /// 戻り値を取得または設定します。
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// 使い捨て暗号鍵交換で受け取ったワンタイムトークンを取得するプロパティと設定します。
        /// </summary>
        public string OnetimeToken { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private Deactivate() { }

        /// <summary>
        /// Webサーバーに接続し、WCFによりライセンス認証解除を行う。
        /// </summary>
        /// <param name="url">WCFの呼び出し先のURL</param>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <param name="licenseID">ライセンスID</param>
        /// <param name="computerName">認証解除を行うコンピュータ名</param>
        public static Deactivate ExecuteService(string url, int majorVersion, string licenseID, string computerName)
        {
            logger.Info(new MaintenanceCode(40102), "(WF)ライセンス認証解除開始しました。");

            //1.ライセンス認証解除リクエストを送信
            //1-1.ライセンス解除認証リクエストの作成
            var deactivate_license_req = new ACCLR.CertLicenseReq();
            deactivate_license_req.product_m_ver = majorVersion;
            // This reuses the activation request shape. The LicenseDeactive command, and a license
            // ID where activation puts an install ID, are what make it a cancellation.
            deactivate_license_req.type = (int)Obtato.IxroTo.Workflow.License.CommandType.LicenseDeactive;
            deactivate_license_req.id = licenseID;
            deactivate_license_req.referer_type = (int)ACCLR.CertLicenseReq_referer_type.制御コード指定;
            deactivate_license_req.computer_name = computerName;
            deactivate_license_req.sender = "ObtatoProduct";
            var response = WCFClientFactory.ExecuteService<ACCLR.ACU_CancelCertLicenseServiceClient>(
                url, MethodName, deactivate_license_req);
            var res_cont = response.Response as ACCLR.ResContBase;
            // As in Activate, only the reply type decides success. A CertCancelLicenseRes is
            // accepted whatever its result code.
            var res_success = res_cont as ACCLR.CertCancelLicenseRes;
            if(res_success == null)
            {//NOTE：お客様登録がされていないエラーのみチェックする。
                // This check runs before the generic throw so callers can catch this case by its
                // own exception type. If the two throws were swapped, this branch would never run.
                if (res_cont is ACCLR.UnregCertLicenseKeyRes)
                {
                    throw new SVResUnregInstNumException(
                        res_cont.result, res_cont.message_id, res_cont.message);
                }
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(40103), "(WF)ライセンス認証解除終了しました。");

            // DeactivationNumber is taken from the reply's id, not from the licenseID that was
            // sent.
            return new Deactivate
            {
                DeactivationNumber = res_success.id,
                Result = res_success.result,
                OnetimeToken = response.OnetimeToken,
            };
        }
    }
}
