/*
 * Fetches the signed-in user's login information for a given token, first running TokenRefresher
 * to check the token and renew it when needed. A renewed token is persisted through
 * RefreshAccessToken and then used for the request, and an active token is used unchanged. A
 * refresh error or any exception yields a result carrying status code 500 instead of a thrown
 * error.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// ユーザー情報取得サービスクラスです。
  /// </summary>
  public class GetLoginInfoBiz : IGetLoginInfoBiz
  {
    // 認証エラー時のステータスコード
    private static readonly int AuthorizeError = 500;

    /// <summary>
    /// Created once in the constructor and reused for every Execute call.
    /// </summary>
    private Communicate.WebHttp.IGetLoginInfo info;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public GetLoginInfoBiz()
    {
      this.info = new Communicate.WebHttp.GetLoginInfo();
    }

    /// <summary>
    /// 処理実行
    /// </summary>
    /// <param name="token">トークン</param>
    /// <returns>取得結果</returns>
    public GetLoginInfoBizResult Execute(TokenInfo token)
    {
      // Shared failure builder: wraps the given auth info with a LoginInfo whose access-right
      // status code is "500" and whose error message is empty.
      Func<UniIDAuthInfo, GetLoginInfoBizResult> error = (UniIDAuthInfo result) =>
      {
        var info = new LoginInfo() { UserInfoAccessRight = new UserInfoAccessRight() { StatusCode = GetLoginInfoBiz.AuthorizeError.ToString(), ErrMsg = string.Empty } };
        return new GetLoginInfoBizResult() { LoginInfo = info, UniIDAuthInfo = result };
      };

      try
      {
        TokenRefresher refresher = new TokenRefresher(token);

        TokenRefresherResult refresherResult = refresher.Execute();

        if (refresherResult.Status == TokenRefresherStatus.Active)
        {
          // 処理なし
        }
        else if (refresherResult.Status == TokenRefresherStatus.Renewal)
        {
          // アクセストークンが有効期限切れかつUniLinkAPIに問い合わせて成功したとき
          // アクセストークン、アクセストークンの有効期限、シーケンスIDを更新し、
          // ユーザー情報を再取得する必要があるため、リターンしない。
          token = refresherResult.Result.TokenInfo;
          refresher.RefreshAccessToken(refresherResult);
        }
        else if (refresherResult.Status == TokenRefresherStatus.Error)
        {
          // エラー
          return error(refresherResult.Result.UniIDAuthInfo);
        }

        // After a renewal, token already holds the new access token, so the request is made with
        // it.
        return this.info.Execute(token);
      }
      catch (Exception ex)
      {
        // Any exception, including one from the login-info request itself, becomes a NotYet auth
        // info carrying the exception message.
        UniIDAuthInfo isAuthorize = new UniIDAuthInfo()
        {
          AccessToken = string.Empty,
          Status = StatusType.NotYet,
          ErrorInfo = ex.Message,
          ErrorType = UniIDAuthErrorType.UnKnown,
          IsUserInfoType2 = false,
        };

        return error(isAuthorize);
      }
    }
  }
}
