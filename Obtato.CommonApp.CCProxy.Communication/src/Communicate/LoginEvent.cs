using System.Runtime.InteropServices;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
  /// <summary>
  /// ログインの情報を定義する静的クラス
  /// </summary>
  public static class LoginEvent
  {
    /// <summary>
    /// ログイン要求のMMF名
    /// </summary>
    public static readonly string MMFName_Login = @"Local\CommunicateMMF-{E50A892C-7826-4AB2-8722-C1659BF6FBD8}";

    /// <summary>
    /// ログイン状態のMMF名
    /// </summary>
    public static readonly string MMFName_LoginStatus = @"Local\CommunicateMMF-{2924BE50-BA19-44F7-9B43-AB4B93260745}";

    /// <summary>
    /// ログイン要求のイベント名
    /// </summary>
    public static readonly string LoginEventName = @"Local\Obtato.MessageCenter.Login";

    /// <summary>
    /// 認可コードの構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AuthCodeInfo
    {
      /// <summary>
      /// 認可コード
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string AuthCode;

      /// <summary>
      /// コードベリファイアー
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string CodeVerifier;

      /// <summary>
      /// リダイレクトURI
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
      public string RedirectUri;
    }

    /// <summary>
    /// ログイン状態の構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LoginStatus
    {
      /// <summary>
      /// 処理が成功したハズならtrue
      /// </summary>
      public bool IsFinish;
    }
  }
}
