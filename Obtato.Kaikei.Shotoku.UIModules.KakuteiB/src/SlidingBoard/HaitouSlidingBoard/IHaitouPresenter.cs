using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HaitouSlidingBoard
{
    /// <summary>
    /// 配当等の課税の特例の計算書Presenterインターフェース
    /// </summary>
    public interface IHaitouPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        申告書B_ダイアログ特例の計算 BindData { set; get; }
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
