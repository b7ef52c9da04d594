using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    /// <summary>
    /// The presenter of the 所得の内訳 sliding board.
    /// </summary>
    public interface IShotokuUchiwakePresenter : IBasePresenter
    {
        /// <summary>
        /// What the board binds: the breakdown rows.
        /// </summary>
        ShotokuUchiwakeModel ViewModel { get; }

        /// <summary>
        /// Writes the edited rows back into the return and sums it up.
        /// </summary>
        void UpdateOriginal();

        /// <summary>
        /// Shows the help.
        /// </summary>
        void ShowHelp();
    }
}
