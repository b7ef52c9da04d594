/*
 * Page view contract for page one: zooming and access to its window.
 */
using System.Windows;
namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    public interface IB_FudosanPage1
    {
        void Zoom(double value);

        Window GetWindow();
    }
}
