using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SengyoSenjuSlidingBoard
{
    /// <summary>
    /// 事業専従者に関する事項　Presenterインターフェース
    /// </summary>
    public interface ISengyoSenjuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        申告書B_ダイアログ事業専従者_V4_0 BindData { set; get; }
        /// <summary>
        /// 保存処理
        /// </summary>
        bool Save();
        /// <summary>
        /// 計算処理
        /// </summary>
        void Calculate();
        /// <summary>
        /// エラーチェック
        /// </summary>
        /// <returns></returns>
        bool ErrorCheck();
        /// <summary>
        /// ヘルプ表示処理
        /// </summary>
        void ShowHelp();
        /// <summary>
        /// 控除タブの配偶者の合計所得と配偶者のマイナンバーのエラーチェック
        /// </summary>
        /// <returns>エラーがあるか</returns>
        bool ErrorCheck配偶者控除あり();
    }
}
