/*
 * Queries the license activation state for a license ID and converts the reply's string fields
 * into typed values. ExecuteService sends the request to the CLAIF03000 URL taken from an
 * activation GetUrlList, passing on the caller's one-time token. Any exception from that call is
 * wrapped in ServiceConnectionFailedException. A typed reply is then required, and its state and
 * detail strings are parsed as integers. The contract dates are parsed only when the state is one
 * of the two limited states; otherwise they are null.
 */
using System;
using System.ServiceProcess;
using Obtato.IxroTo;
using Obtato.IxroTo.Workflow;
using Obtato.YmUtil;
using ST = Obtato.NorviTor.ACU_GetLicenseStateServiceRef;
using Obtato.IxroTo.Log;
using System.Globalization;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// ライセンス認証状態取得のサービスを扱います。
    /// </summary>
    public class GetLicenseState
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_GetLicenseState";

        /// <summary>
        /// ライセンス認証状態を取得します。
        /// </summary>
        public LicenseState? LicenseState { get; private set; }

        /// <summary>
        /// 詳細な認証状態を取得します。
        /// </summary>
        public int? Detail { get; private set; }

        /// <summary>
        /// 契約開始日を取得します。
        /// </summary>
        public DateTime? StartDate { get; private set; }

        /// <summary>
        /// 契約終了日を取得します。
        /// </summary>
        public DateTime? EndDate { get; private set; }

        /// <summary>
        /// 結果を取得します。
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private GetLicenseState() { }

        /// <summary>
        /// 認証状態を取得する。
        /// </summary>
        /// <param name="urlList">URLリスト</param>
        /// <param name="licenseID">ライセンスID（パッケージシリアル番号）</param>
        public static GetLicenseState ExecuteService(byte[] protect, Activation.GetUrlList urlList, string licenseID, string onetimeToken)
        {

            logger.Info(new MaintenanceCode(10502), "(WF)ライセンス認証状態取得処理開始しました。");

            //リクエストの作成
            var license_state_req = new ST.ACU_GetLicenseStateReq();
            license_state_req.instId = licenseID;
            license_state_req.sender = "ObtatoProduct";

            // Declared outside the try so the reply is still in scope after it. The try wraps only
            // the call and the cast.
            ST.ResContBase response;

            try
            {
                // The direct cast sits inside the try, so a reply that is not a ResContBase also
                // ends up as ServiceConnectionFailedException. The same happens to a URL that Uri
                // cannot parse, including an empty CLAIF03000.
                response = (ST.ResContBase)WCFClientFactory.ExecuteService<ST.ACU_GetLicenseStateServiceClient>(
                    urlList.CLAIF03000, MethodName, license_state_req, onetimeToken).Response;
            }
            catch (Exception e)
            {
                // Every failure of the call reaches callers as this one type, including the
                // timeout and busy errors that the factory has already logged and rethrown. The
                // original exception is passed to its constructor.
                throw new ServiceConnectionFailedException(e);
            }

            // This check is outside the try, so error replies surface as SVResponseExceptionBase
            // rather than as a connection failure.
            var res_success = response as ST.ACU_GetLicenseStateRes;
            if (res_success == null)
            {
                throw new SVResponseExceptionBase(response.result, response.message_id, response.message);
            }

            logger.Info(new MaintenanceCode(10503), "(WF)ライセンス認証状態取得処理終了しました。");

            //戻り値
            var licenseState = res_success.activationState == null ? null : (LicenseState?)Int32.Parse(res_success.activationState);
            return new GetLicenseState
            {
                LicenseState = res_success.activationState == null ? null : (LicenseState?)Int32.Parse(res_success.activationState),
                Detail = res_success.dtlActivationState == null ? null : (int?)Int32.Parse(res_success.dtlActivationState),
                StartDate = ParseStringDate(licenseState ,res_success.contractStartDate),
                EndDate = ParseStringDate(licenseState, res_success.contractEndDate),
                Result = res_success.result,
            };
        }

        /// <summary>
        /// 日時の文字列を日時型に変換します。
        /// </summary>
        /// <param name="state">認証状態</param>
        /// <param name="dateString">日時(期限なしライセンスの場合は空文字が返却されますのでnull変換)</param>
        /// <returns>日時</returns>
        private static DateTime? ParseStringDate(LicenseState? state, string dateString)
        {
            // Any of three cases gives null: no state, no date string, or a state other than
            // LimitedActivated and LimitedActivatedFailPayment. An unlimited state with a date
            // string therefore still yields null, and only limited states reach the parser.
            if (!state.HasValue || dateString == null ||
                (state.Value != Obtato.NorviTor.Services.LicenseState.LimitedActivated &&
                 state.Value != Obtato.NorviTor.Services.LicenseState.LimitedActivatedFailPayment))
            {
                return null;
            }
            // The invariant culture makes the reply's date text parse the same way under any
            // machine locale.
            return DateTime.Parse(dateString, CultureInfo.InvariantCulture);
        }
    }
}
