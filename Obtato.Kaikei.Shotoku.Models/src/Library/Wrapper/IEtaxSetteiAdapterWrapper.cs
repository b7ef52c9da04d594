using System;

namespace Obtato.Kaikei.Shotoku.Library.Wrapper
{
    /// <summary>
    /// e-Tax設定のアダプタ
    /// </summary>
    public interface IEtaxSetteiAdapterWrapper : IDisposable
    {
    }
}
