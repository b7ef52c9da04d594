using System;

namespace Obtato.YmActivateProxy
{
    /// <summary>
    /// ライセンス認証管理 (起動モジュール) が導入されていない、または読み込めなかったときの例外です。
    /// </summary>
    [Serializable]
    public class NotInstalledStartupException : Exception
    {
        public NotInstalledStartupException(string message, Exception innerException)
            : this(message, innerException, false)
        {
        }

        /// <param name="isInstanceError">モジュールは読み込めたが、そのクラスを作れなかったとき true</param>
        public NotInstalledStartupException(string message, Exception innerException, bool isInstanceError)
            : base(message, innerException)
        {
            this.IsInstanceError = isInstanceError;
        }

        /// <summary>モジュールは読み込めたが、そのクラスを作れなかったかどうか</summary>
        public bool IsInstanceError { get; private set; }
    }
}
