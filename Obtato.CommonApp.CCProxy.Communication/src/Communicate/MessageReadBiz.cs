/*
 * Sends read marks for the given delivery and personal IDs to the server. It returns null without
 * any call when the app is not logged in. Otherwise it checks the stored access token with
 * TokenRefresher, saves a renewed one, and sends the request with the token held in AppModel. A
 * refresh error or a non-SUCCESS code is logged and thrown, and each failure is logged again and
 * rethrown.
 */
using System;
using System.Collections.Generic;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// 既読サービスクラスです。
  /// </summary>
  public class MessageReadBiz
  {
    /// <summary>
    /// コンストラクタ
    /// </summary>
    public MessageReadBiz()
    {
    }

    /// <summary>
    /// 既読処理
    /// </summary>
    /// <param name="deliveryIds">既読処理を行うdeliveryIdのリスト</param>
    /// <param name="PersonalIds">既読処理を行うpersonalIdのリスト</param>
    /// <returns>成功可否</returns>
    public MessageReadResponseDto Execute(IEnumerable<int> deliveryIds, IEnumerable<string> PersonalIds)
    {
      //ログインしていない場合はメッセージの取得は行わない
      if (!AppModel.Singleton.IsLoggedIn)
      {
        return null;
      }

      MPLogger.Info(80005, 1, "既読情報送信開始", (Exception)null);

      try
      {
        TokenRefresher tokenRefresher = new TokenRefresher();
        TokenRefresherResult refresherResult = tokenRefresher.Execute();

        // Accesstokenが有効な場合
        if (refresherResult.Status == TokenRefresherStatus.Active)
        {
        }
        else if (refresherResult.Status == TokenRefresherStatus.Renewal)
        {
          // Accesstokenが有効期限切れかつUniLinkAPIに問い合わせて成功したとき
          // Accesstoken 及びAccesstokenExpire, SequenceIdの再設定、保存処理
          tokenRefresher.RefreshAccessToken(refresherResult);
        }
        else if (refresherResult.Status == TokenRefresherStatus.Error)
        {
          // エラー
          MPLogger.Error(80005, 10, "既読情報送信-アクセストークン更新エラー", null);
          throw new Exception();
        }

        // Read after the refresh step, since a renewal saved through SetTokensBiz is written into
        // AppModel's login info while logged in.
        string token = AppModel.Singleton.LoginInfo.TokenInfo.AccessToken;

        MessageRead webHttpService = new MessageRead();
        MessageReadResponseDto dto = webHttpService.Execute(deliveryIds, PersonalIds, token);

        if (dto.Code != "SUCCESS")
        {
          MPLogger.Warn(80005, 17, "既読情報送信-更新失敗データあり", null);
          // This exception also reaches the general handler below, so the failure is logged a
          // second time under code 4.
          throw new Exception();
        }

        MPLogger.Info(80005, 2, "既読情報送信完了", (Exception)null);
        return dto;
      }
      catch (CDWebException webEx)
      {
        // Listed before the general handler so web errors are logged under code 5 instead of 4;
        // throw; keeps the original stack.
        MPLogger.Error(80005, 5, "既読情報送信エラー", webEx);
        throw;
      }
      catch (Exception exception)
      {
        MPLogger.Error(80005, 4, "既読情報送信エラー", exception);
        throw;
      }
    }
  }
}
