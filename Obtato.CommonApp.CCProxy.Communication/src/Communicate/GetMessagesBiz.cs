/*
 * Fetches the notice message list for the current session and returns it with a WAStatusCode in a
 * GetMessagesResult. A logged-in user first gets a token refresh through TokenRefresher. The
 * GetMessages API is then called with the current access token and both product lists. Otherwise
 * NUIMessages is called with the installed products only. A refresh failure does not stop the
 * fetch: its status is kept and later merged with any error the fetch throws. Errors are never
 * rethrown, so every path returns the result object.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// お知らせメッセージ一覧取得API
    /// </summary>
    public class GetMessagesBiz
    {
        /// <summary>
        /// お知らせメッセージ一覧を取得
        /// </summary>
        /// <returns>お知らせメッセージ一覧情報</returns>
        public GetMessagesResult Execute(InstalledProducts installedProducts, RelatedProducts relatedProducts)
        {
            // Log code 80002 marks the logged-in path and 80003 the NUI path, so the start,
            // completion and error entries of one call all carry the same code.
            var logCode = 80003;
            if (AppModel.Singleton.IsLoggedIn) logCode = 80002;

            MPLogger.Info(logCode, 1, $"お知らせメッセージ取得開始", null);
            var accessToken = string.Empty;
            var errorFlg = false;
            var result = new GetMessagesResult();
            if (AppModel.Singleton.IsLoggedIn)
            {
                // トークン更新
                var tokenRefresher = new TokenRefresher();
                var refresherResult = tokenRefresher.Execute();
                // Only Renewal and Error are acted on; any other refresher status leaves the
                // stored token as it is.
                if (refresherResult.Status == TokenRefresherStatus.Renewal)
                {
                    // アクセストークンの更新
                    tokenRefresher.RefreshAccessToken(refresherResult);
                }
                else if (refresherResult.Status == TokenRefresherStatus.Error)
                {
                    // 正常に更新されなかったら
                    MPLogger.Error(logCode, 10, $"お知らせメッセージ取得-アクセストークン更新エラー", null);
                    // The refresh error is recorded, but the fetch still goes ahead with whatever
                    // access token LoginInfo holds.
                    result.Status = WebApiErrorUtil.GetWAStatusCode(refresherResult.Result.UniIDAuthInfo.ErrorType);
                    errorFlg = true;
                }
                // Read after the refresh step so that a renewed token is the one sent.
                accessToken = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;
            }

            try
            {
                if (AppModel.Singleton.IsLoggedIn)
                {
                    // ログイン中の場合
                    var api = new GetMessages();
                    result.Dto = api.Execute(installedProducts, relatedProducts, accessToken);
                }
                else
                {
                    // NUI中の場合
                    var api = new NUIMessages();
                    result.Dto = api.Execute(installedProducts);
                }

                MPLogger.Info(logCode, 2, $"お知らせメッセージ取得完了", null);
                // errorFlg keeps a refresh error as the status even when the fetch succeeds, so a
                // caller can get a Dto together with, say, WASC_ERROR_AUTH.
                if (!errorFlg) result.Status = WAStatusCode.WASC_OK;
                return result;
            }
            catch (CDWebException cdwe)
            {
                MPLogger.Error(logCode, 5, $"お知らせメッセージ取得エラー", cdwe);
                // Merging keeps an earlier refresh error in view. If the refresh gave
                // WASC_ERROR_AUTH and the fetch then timed out, MargeWAStatusCode picks one of the
                // two by enum order. The Dto becomes the not-found DTO, the parsed error body, or
                // null.
                result.Status = WebApiErrorUtil.MargeWAStatusCode(result.Status, WebApiErrorUtil.GetWAStatusCode(cdwe));
                result.Dto = WebApiErrorUtil.GetErrorResponseJson<MessagesResponseDto>(cdwe);

                return result;
            }
            catch (Exception exp)
            {
                MPLogger.Error(logCode, 3, $"お知らせメッセージ取得エラー", exp);

                result.Status = WebApiErrorUtil.MargeWAStatusCode(result.Status, WAStatusCode.WASC_ERROR_UNKNOWN);
                // Any failure other than CDWebException leaves no response data.
                result.Dto = null;
                return result;
            }
        }
    }
}
