/*
 * Presenter contract for a sliding board bound to 申告書B_ダイアログ一時所得 data; the view calls Save,
 * Calculate and ShowHelp from its buttons, and Save reports a bool result.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ItijiShotokuSlidingBoard
{
    public interface IItijiShotokuPresenter : IBasePresenter
    {
        申告書B_ダイアログ一時所得 BindData { get; set; }

        /// <summary>
        /// 「ＯＫ」ボタン押下処理
        /// </summary>
        bool Save();

        /// <summary>
        /// 「計算」ボタン押下処理
        /// </summary>
        void Calculate();

        /// <summary>
        /// 「ヘルプ」ボタン押下処理
        /// </summary>
        void ShowHelp();
    }
}
