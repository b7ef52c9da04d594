using System;

namespace Obtato.Drive.Client.Common
{
    /// <summary>
    /// 共有ファイル(YDInfo など)の排他を取れなかった、または排他中の書き込みに失敗した
    /// </summary>
    [Serializable]
    public class MutexException : Exception
    {
        public MutexException()
            : base("排他制御に失敗しました。")
        {
        }
    }
}
