/*
 * View contract that extends I_View with selecting a tab by its header name.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View
{
    public interface IShinkokuJotoView : I_View
    {
        void SelectTabItem(string headerName);
    }
}
