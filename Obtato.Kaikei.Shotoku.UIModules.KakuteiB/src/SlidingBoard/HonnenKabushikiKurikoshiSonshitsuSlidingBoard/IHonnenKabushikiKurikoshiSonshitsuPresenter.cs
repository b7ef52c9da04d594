/*
 * Declares the presenter contract for the carried-over stock loss board: the data object the view
 * binds to, plus the save, recalculate and help operations that the view calls.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonnenKabushikiKurikoshiSonshitsuSlidingBoard
{
    public interface IHonnenKabushikiKurikoshiSonshitsuPresenter : IBasePresenter
    {
        Data.本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額 BindData { get; set; }

        bool Save();

        void Calculate();

        void ShowHelp();
    }
}
