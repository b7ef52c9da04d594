/*
 * Page view contract exposing navigation and form layers, zooming and the parent window.
 */
using System.Windows;
namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    public interface IJotoPage2View
    {
        NaviLayer NaviLayer { get; }
        FormLayer FormView { get; }
        void Zoom(double value);
        Window GetWindow();
    }
}
