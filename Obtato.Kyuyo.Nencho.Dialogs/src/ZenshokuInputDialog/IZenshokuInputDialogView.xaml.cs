/*
 * View contract for the dialog that enters income from a previous job for the withholding slip.
 * Initialize links the presenter, and ShowView opens the window over an owner and returns a
 * nullable result.
 */
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Dialogs.ZenshokuInputDialog
{
    /// <summary>
    /// 源泉徴収票に記載する前の職の収入の入力ダイアログビューインターフェース
    /// </summary>
    public interface IZenshokuInputDialogView 
    {
        void Initialize(IZenshokuInputDialogPresenter presenter);

        /// <summary>
        /// プレゼンターがビューを表示するために
        /// </summary>
        /// <param name="ownerWindow">オーナーウインドウ</param>
        bool? ShowView(Window ownerWindow);
    }
}
