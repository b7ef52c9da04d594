using System;

namespace Obtato.IxroTo.Protect
{
    /// <summary>
    /// 保護コードが一致しない呼び出しを拒否したときの例外です。
    /// </summary>
    [Serializable]
    public class ProtectedException : Exception
    {
        public ProtectedException()
            : base("保護された機能は呼び出せません。")
        {
        }
    }
}
