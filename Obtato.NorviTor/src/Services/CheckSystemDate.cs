/*
 * Asks a date-threshold service whether the client's UTC date is acceptable and returns the
 * server's date when it is. ExecuteService formats the client date as yyyy/MM/dd with the
 * invariant culture, sends it in a ValidateSysdateReq_V2_0 through WCFClientFactory, and branches
 * on the reply's runtime type. A ValidSysDateRes_V2_0 yields a CheckSystemDate holding the parsed
 * server date, an InvalidSysDateRes_V2_0 is logged with both dates and raised as
 * SVResInvalidSystemDateException, and any other reply raises SVResponseExceptionBase. The factory
 * call has no try block, so its exceptions propagate unchanged.
 */
using System;
using System.Globalization;
using System.Resources;
using Obtato.IxroTo.Log;
using Obtato.YmUtil;
using Obtato.NorviTor.DateThresholdCheckServiceRef;
using Obtato.NorviTor.Properties;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// システム日付確認。
    /// </summary>
    public class CheckSystemDate
    {
        /// <summary>
        /// Loggerを取得します。
        /// </summary>
        private static Logger logger = new Logger();

        /// <summary>
        /// メソッド名を取得します。
        /// </summary>
        private const string MethodName = "CTCIF01000";

        /// <summary>
        /// <see cref="CheckSystemDate"/>クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="serverDate">サーバー日付。</param>
        private CheckSystemDate(DateTime serverDate)
        {
            this.ServerDate = serverDate;
        }

        /// <summary>
        /// サーバー日付を取得します。
        /// </summary>
        /// <value>サーバー日付。</value>
        public DateTime ServerDate { get; private set; }

        /// <summary>
        /// システム日付確認処理を実行します。
        /// </summary>
        /// <param name="url">URL。</param>
        /// <param name="clientUtcDate">クライアントUTC日付。</param>
        /// <returns>現在状況。</returns>
        public static CheckSystemDate ExecuteService(string url, DateTime clientUtcDate)
        {
            logger.Info(new MaintenanceCode(41200), "(WF)システム日付確認を開始しました。"); // 外部要因のため@@は付与しない。

            // サービスリクエストを作成します。
            var request = new ValidateSysdateReq_V2_0
            {
                version_if = Resources.VERSION_IF,
                reserve_nu = Resources.RESERVE_NU_NONE,
                system_date = clientUtcDate.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
            };

            // サービスを取得します。
            var response = (ResContBase)WCFClientFactory.ExecuteService<DateThresholdCheckServiceClient>(
                    url,
                    MethodName,
                    request,
                    null)
                .Response;

            // Success is decided by the reply's runtime type alone; the reply's result code is not
            // inspected on this path.
            var result = response as ValidSysDateRes_V2_0;
            if (result == null)
            {
                // A rejected date gets its own exception type so callers can tell a wrong client
                // clock apart from other server errors; the log shows the client date in the same
                // yyyy/MM/dd text that was sent.
                if (response is InvalidSysDateRes_V2_0)
                {
                    // システム日付が正しくない場合は SVResInvalidSystemDateException が送出される。
                    logger.Error(
                        new MaintenanceCode(41202),
                        string.Format("(WF)システム日付が正しくありません(クライアント：{0}-サーバー：{1})。", request.system_date, ((InvalidSysDateRes_V2_0)response).server_date)); 

                    throw new SVResInvalidSystemDateException(
                        response.result,
                        response.message_id,
                        response.message);
                }

                // ValidSysDateRes と InvalidSysDateRes 以外
                logger.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", response.result));
                // Any reply type other than the valid and invalid date replies ends here, after
                // being logged with its result code.
                throw new SVResponseExceptionBase(response.result, response.message_id, response.message);
            }

            logger.Info(new MaintenanceCode(41201), "(WF)システム日付確認を終了しました。"); // 外部要因のため@@は付与しない。
            // server_date is parsed with the invariant culture, so a value that DateTime.Parse
            // cannot read throws here instead of producing a result.
            return new CheckSystemDate(DateTime.Parse(result.server_date, CultureInfo.InvariantCulture));
        }
    }
}
