/*
 * Toolbar view contract that exposes a WPF input element and moves focus to the print button for a
 * given window.
 */
using System.Windows;

namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// 申告書ツールバーView
    /// </summary>
    public interface IShinkokushoToolBarView
    {
        IInputElement GetDummyInputElement();

        void SetPrintButtonFocus(DispWindow current);
    }
}
