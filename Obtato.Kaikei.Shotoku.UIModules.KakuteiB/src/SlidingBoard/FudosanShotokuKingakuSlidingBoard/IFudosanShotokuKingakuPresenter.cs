using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.FudosanShotokuKingakuSlidingBoard
{
    /// <summary>
    /// 不動産所得の金額 Presenterインターフェース
    /// </summary>
    public interface IFudosanShotokuKingakuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        申告書B_ダイアログ不動産所得 BindData { set; get; }
        /// <summary>
        /// 保存処理
        /// </summary>
        bool Save();
        /// <summary>
        /// 計算処理
        /// </summary>
        void Calculate();
        /// <summary>
        /// ヘルプ表示処理
        /// </summary>
        void ShowHelp();
    }
}
