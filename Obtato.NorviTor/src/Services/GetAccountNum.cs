/*
 * Looks up the customer number linked to a license ID through the ACU_GetAccountNum service. The
 * request holds only the license ID and the sender string, and it goes out through
 * WCFClientFactory without a one-time token. A reply that is not an ACU_GetAccountNumRes raises
 * SVResponseExceptionBase. Otherwise, the account number is copied into the nullable AccountNum as
 * received.
 */
using System.ServiceProcess;
using Obtato.IxroTo;
using Obtato.IxroTo.Workflow;
using Obtato.YmUtil;
using ACUNUM = Obtato.NorviTor.ACU_GetAccountNumServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// お客様番号取得のサービスを扱います。
    /// </summary>
    public class GetAccountNum
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_GetAccountNum";

        /// <summary>
        /// お客様番号を取得します。
        /// </summary>
        public int? AccountNum { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private GetAccountNum() { }

        /// <summary>
        /// Webサーバーに接続し、WCFによりお客様番号を取得する。
        /// </summary>
        /// <param name="url">WCFの呼び出し先のURL</param>
        /// <param name="licenseID">ライセンスID</param>
        public static GetAccountNum ExecuteService(string url, string licenseID)
        {
            logger.Info(new MaintenanceCode(10504),"(WF)お客様番号取得処理開始しました。");

            //1.お客様番号取得リクエストを送信
            //1-1.お客様番号取得リクエストの作成
            var license_fix_req = new ACUNUM.ACU_GetAccountNumReq();
            license_fix_req.licenseId = licenseID;
            license_fix_req.sender = "ObtatoProduct";
            var response = WCFClientFactory.ExecuteService<ACUNUM.ACU_GetAccountNumServiceClient>(
                url, MethodName, license_fix_req);
            var res_cont = response.Response as ACUNUM.ResContBase;
            var res_success = res_cont as ACUNUM.ACU_GetAccountNumRes;
            // Success is judged only by the reply type; the reply's result code is neither checked
            // nor returned.
            if (res_success == null)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(10505), "(WF)お客様番号取得処理終了しました。");
            // Only the account number is returned. The reply's token and result are not kept.
            return new GetAccountNum
            {
                AccountNum = res_success.accountNum,
            };
        }
    }
}
