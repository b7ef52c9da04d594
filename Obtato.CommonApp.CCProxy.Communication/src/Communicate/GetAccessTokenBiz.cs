using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// アクセストークン取得ビジネスクラス
    /// </summary>
    public class GetAccessTokenBiz : IGetAccessTokenBiz
    {
        private INetworkStateHelper network;

        /// <summary>
        /// アクセストークン取得
        /// </summary>
        IGetAccessToken token;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetAccessTokenBiz()
        {
            network = new NetworkStateHelper();
            token = new GetAccessToken();
        }

        /// <summary>
        /// アクセストークン取得結果情報を生成
        /// </summary>
        /// <param name="token">A-Tトークン</param>
        /// <param name="status">状態</param>
        /// <param name="errorType">エラーコード</param>
        /// <param name="errorInfo">エラー情報</param>
        /// <param name="expiresIn">A-T有効期間</param>
        /// <returns>アクセストークン取得結果情報</returns>
        private GetAccessTokenBizResult createResult(string token, StatusType status, UniIDAuthErrorType errorType, string errorInfo, int expiresIn)
        {
            AccessTokenInfo accessToken = new AccessTokenInfo() { AccessToken = token, ExpiresIn = expiresIn };
            UniIDAuthInfo uniIDAuthInfo = new UniIDAuthInfo() { AccessToken = token, Status = status, ErrorType = errorType, ErrorInfo = errorInfo };
            return new GetAccessTokenBizResult() { AccessTokenInfo = accessToken, UniIDAuthInfo = uniIDAuthInfo };
        }

        /// <summary>
        /// アクセストークン取得実行
        /// </summary>
        /// <param name="obtatoId">ObtatoID</param>
        /// <param name="password">パスワード</param>
        /// <returns>アクセストークン取得結果情報</returns>
        public GetAccessTokenBizResult Execute(string obtatoId, string password)
        {
            // When the network is down, no request is sent and ServerError is returned with
            // ExpiresIn -1, which makes the token already expired.
            if (!network.IsAvailable)
            {
                //通信を行えるか前チェック
                return createResult(string.Empty, StatusType.NotYet, UniIDAuthErrorType.ServerError, string.Empty, -1);
            }
            try
            {
                AccessTokenResponseDto result = token.Execute(obtatoId, password);
                // A response without a token object throws here and ends up in the general catch
                // below.
                return createResult(result.Token.AccessToken, StatusType.Loggedin, UniIDAuthErrorType.UnKnown, string.Empty, result.Token.ExpiresIn);
            }
            catch (CDWebException ex)
            {
                UniIDAuthErrorType errorType = WebApiErrorUtil.GetUniIDAuthErrorType(ex);
                string errorInfo = WebApiErrorUtil.GetUniIDAuthErrorMessage(ex);
                MPLogger.Error(80000, 12,
                    string.Format("アクセストークン取得エラー({0})", errorType.ToString()), ex);
                // Failed results carry an empty token and -1, so local expiry checks treat them as
                // expired.
                return createResult(string.Empty, StatusType.NotYet, errorType, errorInfo, -1);
            }
            catch (Exception ex)
            {
                MPLogger.Error(80000, 12,
                    "アクセストークン取得エラー",ex);
                // For unexpected failures the exception message becomes the error info, because
                // there is no web error message to use.
                return createResult(string.Empty, StatusType.NotYet, UniIDAuthErrorType.UnKnown, ex.Message, -1);
            }
        }
    }
}
