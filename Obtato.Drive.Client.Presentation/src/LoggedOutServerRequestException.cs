using System;

namespace Obtato.Drive.Client.Presentation
{
  /// <summary>
  /// ログアウト状態でのサーバリクエスト失敗エクセプションクラス
  /// </summary>
  [Serializable()]
  public class LoggedOutServerRequestException : Exception
  {
    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public LoggedOutServerRequestException()
      : base("ログアウト状態のため、サーバー処理を行えませんでした。")
    {
    }
  }
}
