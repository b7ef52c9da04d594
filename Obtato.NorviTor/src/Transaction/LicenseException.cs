using System;

namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// ライセンス情報を扱えなかったときの例外です。
    /// </summary>
    [Serializable]
    public class LicenseException : Exception
    {
        public LicenseException(string message)
            : base(message)
        {
        }
    }
}
