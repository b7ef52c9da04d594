/*
 * Page view contract for page four: zoom and window access.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
    public interface IB_FudosanPage4
    {
        void Zoom(double value);
        
        Window GetWindow();
    }
}
