/*
 * Describes the presenter side of the uchiwake dialog: it exposes the view it drives, the
 * FudousanDataContract record used as that view's data context, read-only validation results for
 * several entry fields, and a help action.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    public interface IFudosanShotokuUchiwakeDialogPresenter
    {
        /// <summary>
        /// 表示しているViewを取得します。
        /// </summary>
        IFudosanShotokuUchiwakeDialogView View { get; }

        /// <summary>
        /// ViewのDataContextを取得または設定します。
        /// 先に設定を行った場合は、設定したものに置き換わります。
        /// </summary>
        FudousanDataContract Record { get; set; }
        bool ValidateBukkenName { get; }
        bool ValidateShozaichi { get; }
        bool ValidateJusho { get; }
        bool ValidateName { get; }
        bool ValidateDate { get; }
        void ShowHelp();
    }
}
