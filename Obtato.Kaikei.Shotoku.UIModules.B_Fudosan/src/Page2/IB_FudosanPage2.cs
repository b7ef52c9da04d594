/*
 * Page view contract for page two: setting the zoom and getting the window.
 */
using System.Windows;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page2
{
    public interface IB_FudosanPage2
    {
        void Zoom(double value);

        Window GetWindow();
    }
}
