using System;
using System.Runtime.Serialization;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Client.Presentation
{
  /// <summary>
  /// サーバリクエスト取消エクセプションクラス
  /// </summary>
  [Serializable()]
  public class ServerRequestCancelledException : BussinessExceptionBase
  {
    #region コンストラクタ
    /// <summary>
    /// デフォルトコンストラクタ
    /// </summary>
    public ServerRequestCancelledException()
      : base()
    {
    }

    /// <summary>
    /// マルチ引数コンストラクタ
    /// </summary>
    public ServerRequestCancelledException(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }
    #endregion
  }
}
