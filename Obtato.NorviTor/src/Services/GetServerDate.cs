/*
 * Sends the client's UTC date to the date threshold check service (method CTCIF01000) and returns
 * the server's date from the reply. The request carries fixed interface version and reserve values
 * from the resources, plus the client date as year/month/day text. Both the valid and the invalid
 * system date replies carry a server date and both return normally, so the returned object does
 * not say which one arrived. Any other reply throws SVResponseExceptionBase.
 */
using System;
using Obtato.YmUtil;
using Obtato.IxroTo;
using Obtato.NorviTor.Properties;
using DTR = Obtato.NorviTor.DateThresholdCheckServiceRef;
using Obtato.IxroTo.Log;
using System.Globalization;
namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// 閾値確認処理の結果を扱います。
    /// </summary>
    public class GetServerDate
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "CTCIF01000";

        /// <summary>
        /// サーバー日付を取得または設定します。
        /// </summary>
        public DateTime ServerDate { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private GetServerDate() { }

        /// <summary>
        /// サーバー日付を取得する。
        /// </summary>
        public static GetServerDate ExecuteService(string url, DateTime clientUtcDate)
        {
            logger.Info(new MaintenanceCode(41200), "(WF)システム日付確認を開始しました。");

            //リクエストの作成
            var validateSysdate = new DTR.ValidateSysdateReq_V2_0();
            validateSysdate.version_if = Resources.VERSION_IF;
            validateSysdate.reserve_nu = Resources.RESERVE_NU_NONE;
            // Only the date part is sent; the time of day is dropped. The invariant culture keeps
            // the separators as literal slashes, so the text has two-digit month and day whatever
            // the machine locale.
            validateSysdate.system_date =
                clientUtcDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture);  

            var response = WCFClientFactory.ExecuteService<DTR.DateThresholdCheckServiceClient>(url, MethodName, validateSysdate);
            var res_cont = response.Response as DTR.ResContBase;

            //戻り値
            var validSysdate = res_cont as DTR.ValidSysDateRes_V2_0;
            // Checked in order: the valid reply first, then the invalid reply. Both log the same
            // end code and build the result the same way.
            if (validSysdate != null)
            {
                logger.Info(new MaintenanceCode(41201), "(WF)システム日付確認を終了しました。");
                return new GetServerDate
                {
                    ServerDate = DateTime.Parse(validSysdate.server_date, CultureInfo.InvariantCulture)
                };
            }
            var invalidSysdate = res_cont as DTR.InvalidSysDateRes_V2_0;
            if (invalidSysdate != null)
            {
                logger.Info(new MaintenanceCode(41201), "(WF)システム日付確認を終了しました。");
                return new GetServerDate
                {
                    ServerDate = DateTime.Parse(invalidSysdate.server_date, CultureInfo.InvariantCulture)
                };
            }
            // Reached only when the reply is neither of the two date reply types.
            throw new SVResponseExceptionBase(res_cont.result, res_cont.message_id, res_cont.message);
        }
    }
}
