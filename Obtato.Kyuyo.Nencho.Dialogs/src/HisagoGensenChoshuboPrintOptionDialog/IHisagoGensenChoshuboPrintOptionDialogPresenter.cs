/*
 * Presenter contract for the ledger plus withholding slip print-option dialog. It exposes its
 * container, model and view as settable properties and offers show, save, cancel and help actions.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog.Models;
namespace Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog 
{
    /// <summary>
    /// 年調調書＋源泉徴収票印刷オプション　ダイアログのPresenter
    /// </summary>
    public interface IHisagoGensenChoshuboPrintOptionDialogPresenter
    {
        IUnityContainer Container { get; set; }
        HisagoGensenChoshuboPrintOptionDialogModel Model { get; set; }
        IHisagoGensenChoshuboPrintOptionDialogView View { get; set; }

        void Show();

        void Save();

        void Cancel();

        void ShowHelp();
    }
}
