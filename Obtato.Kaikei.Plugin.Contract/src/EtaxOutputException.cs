using System;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// 例外基底クラス
    /// </summary>
    public abstract class EtaxOutputException : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        protected EtaxOutputException()
        { }
    }
}
