using System;

namespace Obtato.IxroTo.Win32
{
    /// <summary>
    /// 製品の管理ファイルへのアクセスが拒否されたときの例外です。
    /// </summary>
    [Serializable]
    public class AccessDeniedException : Exception
    {
        public AccessDeniedException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// 製品の管理ファイルが他のプロセスに使われていて操作できなかったときの例外です。
    /// </summary>
    [Serializable]
    public class AccessViolationException : Exception
    {
        public AccessViolationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
