/*
 * Contract for page one's presenter: it exposes the page it drives and opens the account-setting
 * board for an element over a given paper surface.
 */
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Data;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Data;


namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page1
{
    public interface IB_FudosanPage1Presenter
    {
        IB_FudosanPage1 Page { get; set; }

        void ShowKamokuSetteiBoard(System.Windows.FrameworkElement paper, System.Windows.FrameworkElement element, System.Windows.FrameworkElement sender);
    }
}
