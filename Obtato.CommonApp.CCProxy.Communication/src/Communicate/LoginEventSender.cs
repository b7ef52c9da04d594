/*
 * Hands a login request to another process. Login writes the encrypted authorization code,
 * verifier and redirect URI into a named memory-mapped file and signals a named event. WaitLogin
 * then polls a second mapped file for a finish flag. Success also needs the shared auth-info
 * mapped file to report Loggedin; a failed check returns false, while a missing login event makes
 * OpenExisting throw.
 */
using System.Security.AccessControl;
using System.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// ログイン処理sender静的クラス
  /// </summary>
  public static class LoginEventSender
  {
    /// <summary>
    /// 指定時間はログイン完了を待つ
    /// </summary>
    private static readonly int LoginWaitTime = 30000;

    /// <summary>
    /// ログイン処理
    /// </summary>
    /// <param name="authCodeInfo">ログインの認可コードが格納された構造体</param>
    /// <returns>成功可否</returns>
    public static bool Login(AuthCodeInfo authCodeInfo)
    {
      using (IMMFManager mmfLoginMgr = new MMFManager(LoginEvent.MMFName_Login))
      using (IMMFManager mmfIPC = new MMFManager(Properties.Resources.MMFName))
      {
        // ログイン要求情報のメモリマップドファイルの生成
        if (!mmfLoginMgr.Setup<LoginEvent.AuthCodeInfo>())
        {
          return false;
        }

        // ログイン要求情報の書込
        LoginEvent.AuthCodeInfo info = new LoginEvent.AuthCodeInfo()
        {
          AuthCode = CriptPassword.Instance.EncryptCCPassword(authCodeInfo.AuthCode),
          CodeVerifier = CriptPassword.Instance.EncryptCCPassword(authCodeInfo.CodeVerifier),
          RedirectUri = CriptPassword.Instance.EncryptCCPassword(authCodeInfo.RedirectUri)
        };

        // The three values were encrypted with EncryptCCPassword before this write; the mapping
        // stays open until the using block ends, after the wait.
        mmfLoginMgr.Write<LoginEvent.AuthCodeInfo>(info);

        // ログイン要求イベントオブジェクトの取得
        var loginEvent = EventWaitHandle.OpenExisting(LoginEvent.LoginEventName, EventWaitHandleRights.Modify);

        // ログイン要求イベントをシグナル状態に設定
        loginEvent.Set();

        // ログインの完了待ち
        if (!WaitLogin())
        {
          // Reached on timeout, on a status file that cannot be opened, or when the finish flag
          // never becomes true.
          return false;
        }

        // ログイン状態の確認
        if (!mmfIPC.Open())
        {
          return false;
        }

        // Only Loggedin in the shared auth info counts as success; a finish flag alone is not
        // enough.
        if (mmfIPC.Read<UniIDAuthInfo>().Status != StatusType.Loggedin)
        {
          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// ログインの完了を待つ
    /// </summary>
    /// <returns>成功可否</returns>
    private static bool WaitLogin()
    {
      using (IMMFManager mmfLoginStatus = new MMFManager(LoginEvent.MMFName_LoginStatus))
      {
        // Budget in milliseconds; with 1000 ms taken per pass, the loop runs while the count goes
        // from 30000 down to 0, so up to 31 polls, about 31 seconds.
        int waitCount = LoginWaitTime;

        while (waitCount >= 0)
        {
          Thread.Sleep(1000);
          waitCount -= 1000;

          // Unlike a false IsFinish, a status file that cannot be opened ends the wait at once
          // with failure instead of being retried.
          if (mmfLoginStatus.Open())
          {
            if (mmfLoginStatus.Read<LoginEvent.LoginStatus>().IsFinish)
            {
              // 処理終了
              return true;
            }
          }
          else
          {
            // ログイン状態が存在しないなら処理失敗
            return false;
          }
        }

        return false;
      }
    }
  }
}
