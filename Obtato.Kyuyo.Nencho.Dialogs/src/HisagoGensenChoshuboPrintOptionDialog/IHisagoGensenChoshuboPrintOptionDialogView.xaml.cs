/*
 * View contract for the print-option dialog. Initialize links the presenter, and ShowView opens
 * the window over an owner and returns a nullable result.
 */
using System.Windows;
namespace Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog 
{
    /// <summary>
    /// 年調調書＋源泉徴収票印刷オプション　ダイアログのView
    /// </summary>
    public interface IHisagoGensenChoshuboPrintOptionDialogView
    {
        void Initialize(IHisagoGensenChoshuboPrintOptionDialogPresenter presenter);
        bool? ShowView(Window ownerWindow); 
    }
}
