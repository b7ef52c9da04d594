/*
 * Obtains access and refresh tokens, either from an authorization code or from a refresh token.
 * Both entry points hand a lambda to ExecuteFunc, which checks the network, chooses the old-spec
 * flag, calls the token API and turns the response or any exception into a GetTokensBizResult.
 * UpdateTokenInfo then persists a successful result into the shared token manager and deletes the
 * login user file. Callers detect failure through UniIDAuthInfo.Status rather than through
 * exceptions.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// トークン取得処理
    /// </summary>
    public class GetTokensBiz : IGetTokensBiz
    {
        /// <summary>
        /// ネットワーク接続状態ヘルパー
        /// </summary>
        private INetworkStateHelper network;

        /// <summary>
        /// トークン取得処理
        /// </summary>
        private IGetTokens token;

        /// <summary>
        /// Constructor
        /// </summary>
        public GetTokensBiz()
        {
            // The network helper and API client are created per instance.
            this.network = new NetworkStateHelper();

            this.token = new GetTokens();
        }

        /// <summary>
        /// 戻り値作成
        /// </summary>
        /// <param name="token">トークン情報</param>
        /// <param name="rtoken">リフレッシュトークン</param>
        /// <param name="status">ステータス</param>
        /// <param name="errorType">エラー種別</param>
        /// <param name="errorInfo">エラー付属情報</param>
        /// <param name="expiresIn">アクセストークン有効期限</param>
        /// <param name="rexpiresIn">リフレッシュトークン有効期限</param>
        /// <returns>戻り値作成</returns>
        private GetTokensBizResult createResult(string token, string rtoken, StatusType status, UniIDAuthErrorType errorType, string errorInfo, long expiresIn, long rexpiresIn)
        {
            // On the failure paths both expiry fields are -1 and both tokens are empty.
            var tokenInfo = new TokenInfo
            {
                AccessToken = token,
                AccessTokenExpiresAt = expiresIn,
                RefreshToken = rtoken,
                RefreshTokenExpiresAt = rexpiresIn
            };

            var auth = new UniIDAuthInfo
            {
                AccessToken = token,
                Status = status,
                ErrorType = errorType,
                ErrorInfo = errorInfo
            };

            return new GetTokensBizResult
            {
                TokenInfo = tokenInfo,
                UniIDAuthInfo = auth
            };
        }

        /// <summary>
        /// YC/ODに対しAccessTokenとRefreshTokenを取得させる。
        /// </summary>
        /// <param name="authCodeInfo">認可コード情報</param>
        /// <returns>トークン取得結果</returns>
        public GetTokensBizResult Execute(AuthCodeInfo authCodeInfo)
        {
            // The lambda receives the old-spec flag chosen in ExecuteFunc, 1 or 0, and passes it
            // on to the API.
            GetTokensBizResult resultDto = this.ExecuteFunc(
                (oldspecflag) => { return this.token.Execute(authCodeInfo.AuthCode, authCodeInfo.RedirectUri, authCodeInfo.CodeVerifier, oldspecflag); });
            this.UpdateTokenInfo(resultDto);
            return resultDto;
        }

        /// <summary>
        /// YC/ODに対しリフレッシュトークンでAccessTokenとRefreshTokenを取得させる。
        /// </summary>
        /// <param name="refreshToken"> リフレッシュトークン</param>
        /// <returns>トークン取得結果</returns>
        public GetTokensBizResult Execute(string refreshToken)
        {
            GetTokensBizResult resultDto = this.ExecuteFunc((oldspecflag) => { return this.token.Execute(refreshToken, oldspecflag); });
            this.UpdateTokenInfo(resultDto);
            return resultDto;
        }

        /// <summary>
        /// Takes the API call as a delegate so both Execute overloads share the same network check,
        /// conversion and error mapping.
        /// </summary>
        private GetTokensBizResult ExecuteFunc(Func<int, GetTokensResponseDto> getTokenApiFunc)
        {
            // Offline, no request is made and the result is NotYet with error type ServerError.
            if (!this.network.IsAvailable)
            {
                // ネットワーク未接続時はReturn
                return this.createResult(string.Empty, string.Empty, StatusType.NotYet, UniIDAuthErrorType.ServerError, string.Empty, -1, -1);
            }

            try
            {
                // 販売22がインストールされている場合は旧認可を利用
                var oldspecflag = ProductUtil.IsInstallHanbai22() ? 1 : 0;
                var resultDto = getTokenApiFunc(oldspecflag);

                // GetTokensResponseDto→GetTokensBizResult
                return this.createResult(resultDto.AccessToken, resultDto.RefreshToken, StatusType.Loggedin, UniIDAuthErrorType.UnKnown, string.Empty, resultDto.ExpiresAt, resultDto.RefreshExpiresAt);
            }
            catch (WebHttp.CDWebException we)
            {
                // Web exceptions keep a mapped error type and message, which callers map onward to
                // a WAStatusCode.
                UniIDAuthErrorType errType = WebApiErrorUtil.GetUniIDAuthErrorType(we);
                string errMessage = WebApiErrorUtil.GetUniIDAuthErrorMessage(we);
                MPLogger.Error((int)MCodeMain.AppModel, (int)MCodeSub.Fail, string.Format("アクセストークン取得エラー({0})", errType.ToString()), we);
                return this.createResult(string.Empty, string.Empty, StatusType.NotYet, errType, errMessage, -1, -1);
            }
            catch (Exception e)
            {
                MPLogger.Error((int)MCodeMain.AppModel, (int)MCodeSub.Fail, "アクセストークン取得エラー", e);
                // Any other exception becomes UnKnown, with its message as the error info.
                return this.createResult(string.Empty, string.Empty, StatusType.NotYet, UniIDAuthErrorType.UnKnown, e.Message, -1, -1);
            }
        }

        /// <summary>
        /// TokenInfoの更新
        /// </summary>
        /// <param name="result">取得結果</param>
        private void UpdateTokenInfo(GetTokensBizResult result)
        {
            // Only a Loggedin result is persisted; a failed call leaves the stored tokens as they
            // were.
            if (result.UniIDAuthInfo.Status == StatusType.Loggedin)
            {
                // The user file is deleted before the new tokens are copied and saved.
                this.DeleteMCUserFile();
                result.TokenInfo.CopyTo(TokenManagerSigleton.Instance.Data);
                TokenManagerSigleton.Instance.Data.Save();
            }
        }

        /// <summary>
        /// ログインユーザー情報の削除
        /// トークンを更新したタイミングで、ログインユーザー情報も削除する
        /// </summary>
        private void DeleteMCUserFile()
        {
            try
            {
                // Any exception from checking or deleting is swallowed, so the token save still
                // runs.
                if (MCUser.Exists())
                {
                    MCUser.Delete();
                }
            }
            catch
            {
                // ignore.
            }
        }
    }
}
