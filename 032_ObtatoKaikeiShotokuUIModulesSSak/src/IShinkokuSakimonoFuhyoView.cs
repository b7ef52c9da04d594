using Microsoft.Practices.Composite.Presentation.Regions;
using Obtato.Kaikei.Shotoku.Interface.Function.Localize;
using Obtato.Kaikei.Shotoku.Library.UserCtrl;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View
{
    /// <summary>
    /// This combines closing, input, binding, localization, printing, resizing and
    /// navigation-spotlight roles, so the view can be handled through each of them.
    /// </summary>
    public interface IShinkokuSakimonoFuhyoView : IClosableView, IInputableView,  IDataBindView,
        ILocalized, IPrintableView, IPostBackResizableView, INaviSpotlight
    {
        /// <summary>
        /// ライトボックスを表示するレイヤーを取得します。
        /// </summary>
        LightboxLayer LightBoxLayer { get; }
    }
}
