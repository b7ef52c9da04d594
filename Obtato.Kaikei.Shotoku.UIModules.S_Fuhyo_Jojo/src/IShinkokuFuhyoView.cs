/*
 * Declares the contract between the 付表 view and its presenter, where the presenter exposes the
 * 申告書B data that page presenters read, and receives the view through Initialize.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page1;
using Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View.Page2;

namespace Obtato.Kaikei.Shotoku.UIModules.S_Fuhyo_Jojo.View
{
    /// <summary>
    /// ShinkokuFuhyoViewインタフェース
    /// </summary>
    public interface IShinkokuFuhyoView : I_View
    {
        void SelectTabItem(string headerName);
    }

    /// <summary>
    /// ShinkokuFuhyoViewプレゼンターのインターフェース
    /// </summary>
    public interface IShinkokuFuhyoViewPresenter
    {
        申告書B BindData { get; }

        void Initialize(IShinkokuFuhyoView view);
    }
}
