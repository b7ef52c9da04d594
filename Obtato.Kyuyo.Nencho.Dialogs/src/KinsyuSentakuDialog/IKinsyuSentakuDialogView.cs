/*
 * View contract for the denomination selection dialog. Initialize links the presenter, and
 * ShowView opens it over an owner.
 */
namespace Obtato.Kyuyo.Nencho.Dialogs.KinsyuSentakuDialog
{
    /// <summary>
    /// 金種選択ダイアログの、View
    /// </summary>
    public interface IKinsyuSentakuDialogView
    {
        void Initialize(IKinsyuSentakuDialogPresenter presenter);

        bool? ShowView(System.Windows.Window ownerWindow);
    }
}
