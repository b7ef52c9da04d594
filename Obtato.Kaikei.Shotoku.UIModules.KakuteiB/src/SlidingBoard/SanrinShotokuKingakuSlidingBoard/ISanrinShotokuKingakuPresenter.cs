using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SanrinShotokuKingakuSlidingBoard
{
    /// <summary>
    /// 山林所得の金額の計算　Presenterインターフェース
    /// </summary>
    public interface ISanrinShotokuKingakuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        山林所得金額の計算 BindData { set; get; }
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
