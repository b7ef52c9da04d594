/*
 * Fetches the server's public key through the GetPublicKey web call and wraps the reply in a
 * GetPublicKeyResultInfo. Execute logs start and end around the call and catches exceptions. A web
 * exception is classified by WebApiErrorUtil_UR into the status type, and any other exception
 * becomes UnKnown. Both return an error result with Modules and Exponent null, so callers must
 * check Status before using the key parts.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Suggestion.Log;

namespace Obtato.UserRegistration.Common.Communicate
{
    /// <summary>
    /// 公開鍵取得処理
    /// </summary>
    public class GetPublicKeyBiz : IGetPublicKeyBiz
    {
        /// <summary>
        /// 公開鍵取得WEBAPPインターフェース
        /// </summary>
        private IGetPublicKey getPublicKey;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetPublicKeyBiz()
        {
            // Each instance creates its own web call object; none can be supplied from outside.
            this.getPublicKey = new GetPublicKey();
        }

        /// <summary>
        /// 公開鍵取得処理
        /// </summary>
        /// <returns></returns>
        public GetPublicKeyResultInfo Execute()
        {
            try
            {
                Logger.Instance.Info(new MaintenanceCode(61900, 3), "公開鍵取得処理 開始");
                GetPublicKeyResponseDto dto = this.getPublicKey.Execute();
                Logger.Instance.Info(new MaintenanceCode(61900, 4), "公開鍵取得処理 終了");

                // The result is built inside the try, so a failure while converting the reply is
                // caught below as well.
                return new GetPublicKeyResultInfo(dto);
            }
            catch (CDWebException e)
            {
                var type = WebApiErrorUtil_UR.GetWebExceptionErrorType(e);
                Logger.Instance.Error(new MaintenanceCode(61900, 2002),
                    string.Format("公開鍵取得処理エラー({0})", type.ToString()), e);
                return new GetPublicKeyResultInfo()
                {
                    Status = Status.Error,
                    StatusType = type,
                    Modules = null,
                    Exponent = null,
                };
            }
            catch (System.Exception e)
            {
                Logger.Instance.Error(new MaintenanceCode(61900, 2002), "公開鍵取得処理エラー", e);
                return new GetPublicKeyResultInfo()
                {
                    Status = Status.Error,
                    StatusType = StatusType.UnKnown,
                    Modules = null,
                    Exponent = null,
                };
            }
        }
    }
}
