/*
 * Decides whether a token is still usable and, if not, asks for new tokens with the refresh token.
 * Execute classifies the token through ExpireCheckBiz. It returns Active with the current token,
 * Renewal when the refresh call reports Loggedin, or Error otherwise, including a missing token or
 * any exception. The result is not saved here: callers pass a Renewal result to
 * RefreshAccessToken, which hands it to SetTokensBiz.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// アクセストークンが有効期限切れの場合に、リフレッシュトークンを用いてトークンの更新処理を行うクラスです。
  /// </summary>
  public class TokenRefresher
  {
    private IExpireCheckBiz expireCheck;
    private IGetTokensBiz getTokenBiz;
    private ISetTokensBiz setTokenBiz;
    private TokenInfo tokenInfo;

    /// <summary>
    /// トークンデータ
    /// </summary>
    public TokenInfo TokenInfo
    {
      get
      {
        // Without a token passed to the constructor, the current AppModel login token is read on
        // every access rather than captured once, so it follows later changes to the model.
        if (this.tokenInfo == null)
        {
          if (AppModel.Singleton.LoginInfo == null)
          {
            return null;
          }

          return AppModel.Singleton.LoginInfo.TokenInfo;
        }

        return this.tokenInfo;
      }

      private set { this.tokenInfo = value; }
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public TokenRefresher()
    {
      this.expireCheck = new ExpireCheckBiz();
      this.getTokenBiz = new GetTokensBiz();
      this.setTokenBiz = new SetTokensBiz();
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="token">トークンデータ</param>
    public TokenRefresher(TokenInfo token)
    {
      this.TokenInfo = token;
      this.expireCheck = new ExpireCheckBiz();
      this.getTokenBiz = new GetTokensBiz();
      this.setTokenBiz = new SetTokensBiz();
    }

    /// <summary>
    /// 処理実行
    /// </summary>
    /// <returns>成功可否</returns>
    public TokenRefresherResult Execute()
    {
      try
      {
        // No explicit token and no login info both lead here, giving an Error result.
        if (this.TokenInfo == null)
        {
          return this.GetErrorTokenRefresherResult();
        }

        ExpireCheckResultType checkResult = this.expireCheck.ExpirationDate(this.TokenInfo);
        UniIDAuthInfo uniIDAuthInfo;
        switch (checkResult)
        {
          // Only this case keeps the current token; Status becomes Loggedin with the existing
          // access token.
          case ExpireCheckResultType.AccessTokenWithInExpireDate:
            {
              // ユーザー認証が成功
              uniIDAuthInfo = new UniIDAuthInfo()
              {
                AccessToken = this.TokenInfo.AccessToken,
                Status = StatusType.Loggedin,
                ErrorType = UniIDAuthErrorType.UnKnown,
                ErrorInfo = string.Empty,
              };

              return new TokenRefresherResult()
              {
                Status = TokenRefresherStatus.Active,
                Result = new GetTokensBizResult()
                {
                  TokenInfo = this.TokenInfo,
                  UniIDAuthInfo = uniIDAuthInfo,
                }
              };
            }

          // Both kinds of expiry, and an access token with less than two hours left, try the
          // refresh token. The server's answer decides whether the result is Renewal or Error.
          case ExpireCheckResultType.AccessTokenExpired:
          case ExpireCheckResultType.AccessTokenBeforeExpired:
          case ExpireCheckResultType.RefreshTokenExpired:
            {
              return this.GetAccessToken();
            }

          // Any other check outcome is an Error result, without calling the server.
          default:
            {
              return this.GetErrorTokenRefresherResult();
            }
        }
      }
      catch (Exception e)
      {
        // Exceptions from the expiry check or the refresh call are logged under 80000/11 and
        // turned into an Error result, never thrown.
        MPLogger.Error(80000, 11, "アクセストークン更新エラー", e);
        return this.GetErrorTokenRefresherResult();
      }
    }

    private TokenRefresherResult GetAccessToken()
    {
      // The status of the returned auth info alone picks the result: Loggedin gives Renewal,
      // anything else Error, and the server's TokenInfo is passed on either way.
      GetTokensBizResult token = this.getTokenBiz.Execute(this.TokenInfo.RefreshToken);
      return new TokenRefresherResult()
      {
        Status = token.UniIDAuthInfo.Status == StatusType.Loggedin ? TokenRefresherStatus.Renewal : TokenRefresherStatus.Error,
        Result = new GetTokensBizResult()
        {
          TokenInfo = token.TokenInfo,
          UniIDAuthInfo = token.UniIDAuthInfo,
        }
      };
    }

    private TokenRefresherResult GetErrorTokenRefresherResult()
    {
      UniIDAuthInfo uniIDAuthInfo = new UniIDAuthInfo()
      {
        AccessToken = string.Empty,
        Status = StatusType.NotYet,
        ErrorType = UniIDAuthErrorType.UnKnown,
        ErrorInfo = string.Empty,
      };

      // Error results carry TokenInfo.Default and NotYet status with an empty access token.
      return new TokenRefresherResult()
      {
        Status = TokenRefresherStatus.Error,
        Result = new GetTokensBizResult()
        {
          TokenInfo = TokenInfo.Default,
          UniIDAuthInfo = uniIDAuthInfo,
        }
      };
    }

    /// <summary>
    /// アクセストークンを更新する
    /// </summary>
    /// <param name="result">トークンリフレッシャー取得情報</param>
    public void RefreshAccessToken(TokenRefresherResult result)
    {
      TokenInfo tokenInfo = result.Result.TokenInfo;
      GetTokensBizResult bizResult = new GetTokensBizResult()
      {
        TokenInfo = tokenInfo,
        UniIDAuthInfo = result.Result.UniIDAuthInfo,
      };

      // SetTokensBiz writes the auth info to the shared files and, while the app is logged in,
      // stores the new TokenInfo in AppModel.
      this.setTokenBiz.Execute(bizResult);
    }
  }
}
