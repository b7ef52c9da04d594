/*
 * Defines the pair of contracts for this dialog: a presenter that owns the income-entry model and
 * handles show, save, cancel and help, and a view that is given that presenter and then shown over
 * an owner window.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog.Models;

namespace Obtato.Kyuyo.Nencho.Dialogs.HaigushaGokeiShotokuInputDialog
{
    public interface IHaigushaGokeiShotokuInputDialogPresenter
    {
        HaigushaGokeiShotokuInputDialogModel Model { get; set; }

        IHaigushaGokeiShotokuInputDialogView View { get; set; }

        void Show();

        bool Save();

        void Cancel();

        void ShowHelp();

    }

    public interface IHaigushaGokeiShotokuInputDialogView
    {
        void Initialize(IHaigushaGokeiShotokuInputDialogPresenter presenter);

        bool? ShowView(Window ownerWindow, bool isHaigusha);
    }
}
