using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.SaigaiGenmenSlidingBoard
{
    /// <summary>
    /// 災害減免額計算ダイアログ Presenterインターフェース
    /// </summary>
    public interface ISaigaiGenmenPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        申告書B_ダイアログ災害減免額等 BindData { set; get; }
        /// <summary>
        /// 保存処理
        /// </summary>
        /// <returns></returns>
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
    }
}
