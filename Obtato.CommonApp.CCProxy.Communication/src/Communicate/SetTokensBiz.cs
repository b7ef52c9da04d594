/*
 * Publishes authentication results to two named memory-mapped files, one in UniIDAuthInfo form and
 * one converted to UniIDAuthInfoOld, and keeps the app's login model in step. Execute adjusts the
 * model only while the app counts as logged in. Clear resets both files to NotYet and clears the
 * model.
 */
using System;
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// 証明書へトークンを保存するロジックサービスクラスです。
  /// </summary>
  public class SetTokensBiz : ISetTokensBiz
  {
    private IMMFManager mmf;
    private IMMFManager mmfOld;

    // アプリケーションモデルクラス
    private IAppModel appModel;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public SetTokensBiz()
    {
      mmf = MMFManagerSigleton.Instance;
      mmfOld = MMFManagerSigleton.InstanceOld;

      appModel = AppModel.Singleton;
    }

    /// <summary>
    /// 処理実行
    /// </summary>
    /// <param name="result">GetTokensBizResult取得情報</param>
    public void Execute(GetTokensBizResult result)
    {

      if (appModel.IsLoggedIn)
      {
        // ログインチェックがTrueのままだった場合、ログイン情報をクリアする
        // IRモードを考慮
        if (result.UniIDAuthInfo.Status != StatusType.Loggedin)
        {
          // A logged-in model whose new result is not Loggedin is cleared, so the model and the
          // shared files agree on being logged out.
          appModel.LoginInfoClear();
        }
        else
        {
          if (appModel.LoginInfo.UserInfoAccessRight.IsProductRegistration())
          {
            // For product-registration access rights, the auth info is rebuilt with
            // IsUserInfoType2 set to true, copying AccessToken, ErrorInfo, ErrorType and Status.
            result.UniIDAuthInfo = new UniIDAuthInfo()
            {
              AccessToken = result.UniIDAuthInfo.AccessToken,
              ErrorInfo = result.UniIDAuthInfo.ErrorInfo,
              ErrorType = result.UniIDAuthInfo.ErrorType,
              Status = result.UniIDAuthInfo.Status,
              IsUserInfoType2 = true
            };
          }

          appModel.LoginInfo.TokenInfo = result.TokenInfo;
        }
      }

      // Both files are written in every case, whether or not the model was logged in or changed.
      mmf.Write<UniIDAuthInfo>(result.UniIDAuthInfo);
      mmfOld.Write<UniIDAuthInfoOld>(ConvertUniIDAuthInfo.Convert(result.UniIDAuthInfo));
    }

    /// <summary>
    /// 証明書に保存している認証情報をクリアする
    /// </summary>
    public void Clear()
    {
      mmf.Write<UniIDAuthInfo>(new UniIDAuthInfo()
      {
        Status = StatusType.NotYet,
        AccessToken = string.Empty,
        ErrorInfo = string.Empty,
        IsUserInfoType2 = false,
      });

      mmfOld.Write<UniIDAuthInfoOld>(new UniIDAuthInfoOld()
      {
        Status = StatusType.NotYet,
        AccessToken = string.Empty,
        ErrorInfo = string.Empty,
        IsUserInfoType2 = false,
      });

      // 公開鍵認証の時用に内容クリア＆保存
      appModel.LoginInfoClear();
    }
  }
}
