/*
 * Declares the presenter behind the form's main view: it exposes the 申告書B object that views bind
 * to, and receives the main view through Initialize.
 */
using Microsoft.Practices.Composite.Presentation.Regions;
using Obtato.Kaikei.Library.Expression.Commands;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Interface.Function.Localize;
using Obtato.Kaikei.Shotoku.Library.Output;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View
{
    public interface IShinkokuSakimonoFuhyoViewPresenter
    {
        /// <summary>
        /// 申告書Bを取得します
        /// </summary>
        申告書B BindData { get; }

        /// <summary>
        /// Called with the main view, which gives the presenter access to that view's lightbox
        /// layer.
        /// </summary>
        void Initialize(IShinkokuSakimonoFuhyoView view);
    }
}
