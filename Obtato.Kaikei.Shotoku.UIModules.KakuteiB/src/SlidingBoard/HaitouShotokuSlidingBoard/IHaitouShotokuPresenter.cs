using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouShotokuSlidingBoard
{
    /// <summary>
    /// 配当所得の金額計算 Presenterインターフェース
    /// </summary>
    public interface IHaitouShotokuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        申告書B_ダイアログ配当所得 BindData { set; get; }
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
