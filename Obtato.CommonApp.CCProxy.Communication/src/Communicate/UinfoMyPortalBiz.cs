/*
 * Fetches the user information from the MyPortal server with the current access token. It
 * refreshes the token first and stops with a mapped status when the refresh fails. The result
 * pairs a WAStatusCode with the response DTO, and on server errors the error body is parsed into
 * that DTO.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// ユーザー情報取得処理(MyPortalサーバー)
    /// </summary>
    public class GetUinfoMyPortalResult
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetUinfoMyPortalResult()
        {
            // Defaults to an unknown error with no DTO, so a path that doesn't set them reports
            // failure.
            Status = WAStatusCode.WASC_ERROR_UNKNOWN;
            Dto = null;
        }

        /// <summary>
        /// Status
        /// </summary>
        public WAStatusCode Status;

        /// <summary>
        /// Dto
        /// </summary>
        public UinfoMyPortalResponseDto Dto;
    }

    /// <summary>
    /// GetUinfoMyPortalBiz
    /// </summary>
    public class GetUinfoMyPortalBiz
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GetUinfoMyPortalBiz()
        {
            
        }

        /// <summary>
        /// Execute
        /// </summary>
        /// <returns>処理結果</returns>
        public GetUinfoMyPortalResult Execute()
        {
            // Returns null rather than a result object when not logged in, so callers must check
            // for null.
            if (!AppModel.Singleton.IsLoggedIn)
            {
                return null;
            }

            // The result object is created only after the login check, once the fetch is going
            // ahead.
            MPLogger.Info((int)MCodeMain.GetUinfoMyPortalBiz, (int)MCodeSub.Start, "ユーザー情報取得開始", null);
            GetUinfoMyPortalResult result = new GetUinfoMyPortalResult();

            //トークン期限更新
            var refresher = new TokenRefresher();
            var tokenres = refresher.Execute();
            // A renewed token is saved before the call. An Error result aborts with a status
            // mapped from the refresh error.
            if (tokenres.Status == TokenRefresherStatus.Renewal)
            {
                refresher.RefreshAccessToken(tokenres);
            }
            else if (tokenres.Status == TokenRefresherStatus.Error)
            {
                MPLogger.Error((int)MCodeMain.GetUinfoMyPortalBiz, (int)MCodeSub.Error, "ユーザー情報取得-アクセストークン更新エラー", null);
                result.Status = WebApiErrorUtil.GetWAStatusCode(tokenres.Result.UniIDAuthInfo.ErrorType);
                return result;
            }

            try
            {
                GetUinfoMyPortal GetUinfo = new GetUinfoMyPortal();
                // The token is read from AppModel.Singleton after any refresh above, so a renewed
                // token is used.
                result.Dto = GetUinfo.Execute(AppModel.Singleton.LoginInfo.TokenInfo.AccessToken);
                MPLogger.Info((int)MCodeMain.GetUinfoMyPortalBiz, (int)MCodeSub.SucceedEnd, "ユーザー情報取得完了", null);

                result.Status = WAStatusCode.WASC_OK;
                return result;
            }
            catch (CDWebException e)
            {
                MPLogger.Error((int)MCodeMain.GetUinfoMyPortalBiz, (int)MCodeSub.Exception, "ユーザー情報取得エラー", e);

                // The status is mapped from the web exception, and its error body is parsed into
                // the DTO so callers can read the server's error details.
                result.Status = WebApiErrorUtil.GetWAStatusCode(e);
                result.Dto = WebApiErrorUtil.GetErrorResponseJson<UinfoMyPortalResponseDto>(e);
                return result;
            }
            catch (Exception e)
            {
                MPLogger.Error((int)MCodeMain.GetUinfoMyPortalBiz, (int)MCodeSub.Unknown, "ユーザー情報取得エラー", e);

                // On other exceptions the DTO stays null.
                result.Status = WAStatusCode.WASC_ERROR_UNKNOWN;
                return result;
            }
        }
    }
}
