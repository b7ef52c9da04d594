using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt
{
    /// <summary>
    /// The statement's presenter as the module and the page presenters use it.
    /// </summary>
    public interface IShinkokuJotoShotokuViewPresenter
    {
        /// <summary>
        /// The statement sheet bound now (TochiTate_Index of the return's sheets).
        /// </summary>
        申告所BTochiTate BindData { get; }

        void Initialize(IShinkokuJotoShotokuView view);
    }
}
