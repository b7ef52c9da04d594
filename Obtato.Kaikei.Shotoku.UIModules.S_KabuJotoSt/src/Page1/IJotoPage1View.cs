/*
 * Page view contract that exposes the navigation and form layers, zooming, the parent window, and
 * highlighting of items chosen by a flag string.
 */
using System.Windows;
namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page1
{
    public interface IJotoPage1View
    {
        NaviLayer NaviLayer { get; }
        FormLayer FormView { get; }
        void Zoom(double value);
        Window GetWindow();
        void SetHensyuOshiraseItem(string paramerter);
    }
}
