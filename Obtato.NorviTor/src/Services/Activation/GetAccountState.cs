/*
 * Asks the ACU_GetAcntState service whether an install number is registered, and turns the reply
 * into a flag plus the raw result code. The request carries the registration number, the major
 * version and the fixed sender string. It goes through WCFClientFactory without a one-time token.
 * Any reply that is not an ACU_GetAcntStateRes raises SVResponseExceptionBase, while a typed reply
 * never throws, whatever its result.
 */
using Obtato.YmUtil;
using Obtato.IxroTo;
using ACG = Obtato.NorviTor.ACU_GetAcntStateServiceRef;
using Obtato.IxroTo.Log;

namespace Obtato.NorviTor.Services.Activation
{
    /// <summary>
    /// お客様登録状態取得のサービスを扱います。
    /// </summary>
    public class GetAccountState
    {
        private static Logger logger = new Logger();

        /// <summary>
        /// 登録結果の成功
        /// </summary>
        private const int RegistedResult = 2051;

        /// <summary>
        /// 呼び出すサービスのメソッド名です。
        /// </summary>
        private const string MethodName = "ACU_GetAcntState";

        /// <summary>
        /// 登録されているかどうかを取得または設定します。
        /// </summary>
        public bool IsRegisted { get; private set; }

        /// <summary>
        /// 結果を取得または設定します。
        /// </summary>
        public int Result { get; private set; }

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        private GetAccountState() { }

        /// <summary>
        /// 登録状態を取得する。
        /// </summary>
        /// <param name="url">サービスのURL</param>
        /// <param name="obtatoRegNo">登録番号</param>
        /// <param name="majorVersion">メジャーバージョン</param>
        public static GetAccountState ExecuteService(string url, string obtatoRegNo, int majorVersion)
        {
            logger.Info(new MaintenanceCode(10500), "(WF)お客様登録状態取得開始しました。");

            //1.お客様登録状態取得実行
            //1-1.お客様登録状態取得実行リクエストを送信
            //1-1-1.リクエストの作成と送信
            var req = new ACG.ACU_GetAcntStateReq();
            req.instNum = obtatoRegNo;
            req.productMver = majorVersion;
            req.sender = "ObtatoProduct";
            var response = WCFClientFactory.ExecuteService<ACG.ACU_GetAcntStateServiceClient>(
                url, MethodName, req);
            var res_cont = response.Response as ACG.ResContBase;
            // A typed reply is required here, but its result code still varies. The registered
            // decision is made from that code when the object is built below.
            var res_success = res_cont as ACG.ACU_GetAcntStateRes;
            if (res_success == null)
            {
                throw new SVResponseExceptionBase(
                        res_cont.result, res_cont.message_id, res_cont.message);
            }

            logger.Info(new MaintenanceCode(10501), "(WF)お客様登録状態取得終了しました。");

            // IsRegisted is derived while Result stays raw. A reply with result 2051 yields true
            // and 2051, and any other value, such as 0, yields false and that same value, so
            // callers can still read the exact code.
            return new GetAccountState {
                IsRegisted = res_success.result == RegistedResult,
                Result = res_success.result
            };
        }
    }
}
