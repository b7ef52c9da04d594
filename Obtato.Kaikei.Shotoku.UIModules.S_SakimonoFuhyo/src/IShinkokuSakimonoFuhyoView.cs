using Microsoft.Practices.Composite.Presentation.Regions;
using Obtato.Kaikei.Shotoku.Interface.Function.Localize;
using Obtato.Kaikei.Shotoku.Library.UserCtrl;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View
{
    /// <summary>
    /// The form's main view, handled by ShinkokuSakimonoFuhyoViewPresenter through the shared
    /// view interface.
    /// </summary>
    public interface IShinkokuSakimonoFuhyoView : I_View
    {
        /// <summary>
        /// ライトボックスを表示するレイヤーを取得します。
        /// </summary>
        LightboxLayer LightBoxLayer { get; }
    }
}
