using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.TaishokuShotokuKingakuSlidingBoard
{
    /// <summary>
    /// The presenter of the 退職所得の金額 sliding board.
    /// </summary>
    public interface ITaishokuShotokuKingakuPresenter : IBasePresenter
    {
        /// <summary>
        /// What the board binds.
        /// </summary>
        Obtato.Kaikei.Shotoku.Data.退職所得金額の計算_V11 BindData { get; set; }

        /// <summary>
        /// Saves.
        /// </summary>
        bool Save();

        /// <summary>
        /// Recalculates the copy.
        /// </summary>
        void Calculate();

        /// <summary>
        /// Shows the help.
        /// </summary>
        void ShowHelp();
    }
}
