using System;

namespace Obtato.Drive.Client.Presentation
{
    /// <summary>
    /// 処理の中断(メッセージは表示済み、または利用者が取りやめた)
    /// </summary>
    [Serializable]
    public class AbortException : Exception
    {
        public AbortException()
            : base("処理を中断しました。")
        {
        }
    }
}
