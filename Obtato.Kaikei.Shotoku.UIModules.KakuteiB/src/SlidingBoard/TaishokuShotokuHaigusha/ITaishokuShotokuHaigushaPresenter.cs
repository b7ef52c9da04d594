using System.Collections.ObjectModel;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuHaigusha
{
    /// <summary>
    /// The view of the 退職所得のある配偶者・親族に関する事項 sliding board.
    /// </summary>
    public interface ITaishokuShotokuHaigushaSlidingBoard : IBaseView, IBoardContent
    {
    }

    /// <summary>
    /// The presenter of the 退職所得のある配偶者・親族に関する事項 sliding board.
    /// </summary>
    public interface ITaishokuShotokuHaigushaPresenter : IBasePresenter
    {
        /// <summary>
        /// The rows (a copy of the return's rows).
        /// </summary>
        ObservableCollection<退職所得のある配偶者親族明細> BindData { get; }

        /// <summary>
        /// Checks the rows; a refused entry is thrown as a TaishokuShotokuHaigushaException (row and field).
        /// </summary>
        void Validate();

        /// <summary>
        /// Saves.
        /// </summary>
        void Save();

        /// <summary>
        /// Shows the help.
        /// </summary>
        void ShowHelp();
    }
}
