using System;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// 処理を続けられない致命的なエラー(アプリケーションを終了する)
    /// </summary>
    [Serializable]
    public class FatalErrorException : Exception
    {
        public FatalErrorException(string message)
            : base(message)
        {
        }

        public FatalErrorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// バックグラウンド処理が中断された
    /// </summary>
    [Serializable]
    public class BackgroundCancelledException : Exception
    {
        public BackgroundCancelledException()
            : base("処理が中断されました。")
        {
        }
    }
}
