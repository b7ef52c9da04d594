/*
 * Checks with a remote service whether a registration number is flagged as invalid for a given
 * product major version. The overload taking a URL list only picks the endpoint and delegates. The
 * string overload verifies the protect code, builds an ACU_BLCheckReq, sends it through
 * WCFClientFactory, and turns the reply into a result object exposing IsInvalid, Result and
 * Message. Any exception from the call is rethrown as ServiceConnectionFailedException, and a
 * reply of any other ResContBase type becomes SVResponseExceptionBase. The constructor is private,
 * so instances come only from ExecuteService.
 */
using System;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;
using Obtato.NorviTor.ACU_BLCheckServiceRef;
using Obtato.NorviTor.Services.Activation;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// 製品情報のチェックを行います。
    /// </summary>
    public class BlackListCheck
    {
        /// <summary>
        /// Loggerを取得します。
        /// </summary>
        private static Logger logger = new Logger();

        /// <summary>
        /// サービス名称を取得します。
        /// </summary>
        private const string MethodName = "ACU_BLCheck";

        /// <summary>
        /// <see cref="BlackListCheck"/> クラスの
        /// 新しいインスタンスを初期化します。
        /// </summary>
        private BlackListCheck()
        {
        }

        /// <summary>
        /// 無効化フラグを取得します。
        /// </summary>
        /// <value>無効化ならば true、それ以外は false。</value>
        public bool IsInvalid { get; private set; }

        /// <summary>
        /// 結果コードを取得します。
        /// </summary>
        /// <value>
        /// 結果コード。
        /// </value>
        public int Result { get; private set; }

        /// <summary>
        /// メッセージを取得します。
        /// </summary>
        /// <value>
        /// メッセージ。
        /// </value>
        public string Message { get; private set; }

        /// <summary>
        /// 製品情報のチェックを行います。
        /// </summary>
        /// <param name="protect">プロテクトコード。</param>
        /// <param name="obtatoRegNo">弥生登録番号。</param>
        /// <param name="majorVersion">メジャーバージョン</param>
        /// <returns>製品情報。</returns>
        public static BlackListCheck ExecuteService(byte[] protect, GetUrlList urlList,string obtatoRegNo,uint majorVersion)
        {
            // The endpoint comes from the CLCIF02000 entry of the URL list; all remaining work is
            // done by the string overload.
            string url = urlList.CLCIF02000;
            return BlackListCheck.ExecuteService(protect, url, obtatoRegNo, majorVersion);
        }

        public static BlackListCheck ExecuteService(byte[] protect, string url,string obtatoRegNo,uint majorVersion)
        {
            // The protect bytes are checked before any logging or network traffic, so a mismatch
            // throws ProtectedException and no request is sent.
            if (!ProtectCode.IsMatch(protect))
            {
                throw new ProtectedException();
            }

            logger.Info(new MaintenanceCode(11101), "製品情報のチェック開始しました。");

            // サービスリクエストを作成します。　
            var request = new ACU_BLCheckReq
                {
                    instNum = obtatoRegNo,
                    productMver = (int)majorVersion,
                    sender = "ObtatoProduct"
                };

            // サービスを取得します。
            ResContBase response = null;
            // Every exception from the factory call, whatever its type, is wrapped so callers see
            // one exception type for connection failures, with the original kept as
            // InnerException.
            try
            {
                response = (ResContBase)WCFClientFactory.ExecuteService<ACU_BLCheckServiceClient>(
                    url,
                    MethodName,
                    request,
                    null)
                    .Response;
            }
            catch (Exception ex)
            {
                throw new ServiceConnectionFailedException(ex);
            }

            // Only an ACU_BLCheckRes reply counts as success; any other ResContBase subtype is
            // raised with its own result, message id and message.
            var result = response as ACU_BLCheckRes;
            if (result == null)
            {
                throw new SVResponseExceptionBase(response.result, response.message_id, response.message);
            }
            logger.Info(new MaintenanceCode(11102), "製品情報のチェック終了しました。");

            int blRegistState;
            // blRegistState arrives as a string, so a null or unparsable value falls back to 0 and
            // is treated as not invalid.
            if (!int.TryParse(result.blRegistState, out blRegistState))
            {
                blRegistState = 0;
            }

            // Only a state of exactly 1 sets IsInvalid: "1" gives true, while "0", "2" or "abc"
            // give false.
            return new BlackListCheck
            {
                IsInvalid = (blRegistState == 1),
                Result = result.result,
                Message = result.message,
            };
        }
    }
}
