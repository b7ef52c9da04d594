using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.KyuyoShotokuSlidingBoard
{
    /// <summary>
    /// 給与所得の金額 Presenterインターフェース
    /// </summary>
    public interface IKyuyoShotokuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        給与所得の金額 BindData_給与所得 { set; get; }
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
