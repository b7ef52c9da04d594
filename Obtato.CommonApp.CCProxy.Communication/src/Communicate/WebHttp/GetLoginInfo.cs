/*
 * Checks whether a token grants access to user information and turns the outcome into both a
 * LoginInfo and a UniIDAuthInfo. Execute starts from a logged-in result and calls the access-right
 * endpoint with a GET and the 60-second login timeout. It then downgrades the result for any
 * status other than 200, or upgrades it when product registration is reported. Every exception
 * thrown inside the try is logged and mapped to a not-logged-in result with status 500, so callers
 * get a result object instead of an exception.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// ログイン情報取得
    /// </summary>
    public class GetLoginInfo : WebHttpComBase, IGetLoginInfo
    {
        #region コンストラクタ

        public GetLoginInfo()
        {
        }

        #endregion

        #region パブリック メソッド

        /// <summary>
        /// ログイン情報取得を実行する
        /// </summary>
        /// <param name="token">トークン情報</param>
        /// <returns>トークン取得結果</returns>
        public GetLoginInfoBizResult Execute(TokenInfo token)
        {
            // ログイン情報の取得結果を設定
            LoginInfo info = new LoginInfo
            {
                TokenInfo = token
            };

            // UniIDに返却する項目
            var uniIDAuthInfo = new UniIDAuthInfo()
            {
                AccessToken = token.AccessToken,
                Status = StatusType.Loggedin,
                ErrorInfo = null,
                ErrorType = UniIDAuthErrorType.UnKnown
            };

            // The token is already dereferenced above, outside this try, so a null token throws
            // NullReferenceException to the caller instead of producing a result. Inside, errMsg
            // picks the text: for any status but 401 it returns UserInfoAccessRight.ErrMsg. For
            // 401 it fills bnsErrorFormat with BnsErrType and BnsErrId, each replaced by "0" when
            // null, so type E1 with no ID fills the format with E1 and 0.
            try
            {
                // 情報取得エラー(401)の場合ユーザ情報取得APIが返却しているエラーメッセージを使用する。
                Func<LoginInfo, string> errMsg =
                    (LoginInfo o) => (info.StatusCode != (int)StatusCode.AuthorizeFailed) ? o.UserInfoAccessRight.ErrMsg :
                                                         string.Format(bnsErrorFormat, (o.UserInfoAccessRight.BnsErrType ?? "0"), (o.UserInfoAccessRight.BnsErrId ?? "0"));

                using (CallJBoss jboss = new CallJBoss())
                {
                    // ユーザー情報へのアクセス権限の有無を取得
                    string contents = jboss.Execute(ServiceURL, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, token.AccessToken, WebProxyUtility.GetTimeoutLoginAPI());
                    // Stored on info before the checks below, which read info.StatusCode.
                    info.UserInfoAccessRight = contents.ToClassData<UserInfoAccessRight>();
                }

                // 情報取得エラー(401)の場合はCCは起動できないため401はエラー扱いとする
                if (info.StatusCode != (int)StatusCode.Authorized)
                {
                    // Any status but 200, including 401, 404 and 500, is an error. It is logged,
                    // the token's contents are cleared, and the UniID result becomes NotYet with
                    // ErrorAuth and the errMsg text.
                    MPLogger.Error(80000, 13, string.Format("ログイン情報取得エラー({0})", errMsg(info)), null);
                    info.TokenInfo.Clear();

                    uniIDAuthInfo = new UniIDAuthInfo()
                    {
                        AccessToken = string.Empty,
                        Status = StatusType.NotYet,
                        ErrorInfo = errMsg(info),
                        ErrorType = UniIDAuthErrorType.ErrorAuth,
                        IsUserInfoType2 = false,
                    };
                }

                // This block and the one above are exclusive. A 200 without product registration
                // keeps the initial logged-in result, whose IsUserInfoType2 is left unset.
                if (info.StatusCode == (int)StatusCode.Authorized && info.UserInfoAccessRight.IsProductRegistration())
                {
                    uniIDAuthInfo = new UniIDAuthInfo()
                    {
                        AccessToken = token.AccessToken,
                        Status = StatusType.Loggedin,
                        ErrorInfo = null,
                        ErrorType = UniIDAuthErrorType.UnKnown,
                        IsUserInfoType2 = true
                    };
                }

                return new GetLoginInfoBizResult()
                {
                    LoginInfo = info,
                    UniIDAuthInfo = uniIDAuthInfo
                };
            }
            catch (CDWebException exception)
            {
                // Web-call failures are classified by WebApiErrorUtil. info is replaced by one
                // whose UserInfoAccessRight carries status "500" and the exception message, with
                // no TokenInfo set.
                MPLogger.Error(80000, 13, "ログイン情報取得エラー", exception);
                info = new LoginInfo { UserInfoAccessRight = new UserInfoAccessRight() { StatusCode = ((int)StatusCode.SystemError).ToString(), ErrMsg = exception.Message } };

                uniIDAuthInfo = new UniIDAuthInfo()
                {
                    AccessToken = string.Empty,
                    Status = StatusType.NotYet,
                    ErrorInfo = WebApiErrorUtil.GetUniIDAuthErrorMessage(exception),
                    ErrorType = WebApiErrorUtil.GetUniIDAuthErrorType(exception),
                    IsUserInfoType2 = false,
                };

                return new GetLoginInfoBizResult()
                {
                    LoginInfo = info,
                    UniIDAuthInfo = uniIDAuthInfo
                };
            }
            catch (Exception exception)
            {
                // Any other exception gives the same result shape, but with its raw message and
                // ErrorType UnKnown.
                MPLogger.Error(80000, 13, "ログイン情報取得エラー", exception);
                info = new LoginInfo { UserInfoAccessRight = new UserInfoAccessRight() { StatusCode = ((int)StatusCode.SystemError).ToString(), ErrMsg = exception.Message } };

                uniIDAuthInfo = new UniIDAuthInfo()
                {
                    AccessToken = string.Empty,
                    Status = StatusType.NotYet,
                    ErrorInfo = exception.Message,
                    ErrorType = UniIDAuthErrorType.UnKnown,
                    IsUserInfoType2 = false,
                };

                return new GetLoginInfoBizResult()
                {
                    LoginInfo = info,
                    UniIDAuthInfo = uniIDAuthInfo
                };
            }
        }

        #endregion

        #region プロパティ

        protected override string ServiceURL
        {
            get
            {
                // The fallback URL is ServiceURLRoot followed directly by UinfoAccessRightURL,
                // with no separator added.
                return registry.GetFromHKLM(Resources.RegistryKey_DebugServiceURL, Resources.Registry_UinfoAccessRightURL,
                                            string.Format("{0}{1}", Resources.ServiceURLRoot, Resources.UinfoAccessRightURL));
            }
        }

        #endregion

        #region 定数

        /// <summary>
        /// Used by errMsg only for a 401 status.
        /// </summary>
        private static readonly string bnsErrorFormat = "業務エラータイプ[{0}]：業務エラーID[{1}]";

        /// <summary>
        /// ステータスコードタイプ
        /// </summary>
        private enum StatusCode
        {
            /// <summary>
            /// 認可
            /// </summary>
            Authorized = 200,
            /// <summary>
            /// 認可失敗
            /// </summary>
            AuthorizeFailed = 401,
            /// <summary>
            /// パラメータ不正
            /// </summary>
            InvalidParam = 404,
            /// <summary>
            /// システムエラー
            /// </summary>
            SystemError = 500
        }
        #endregion
    }
}
