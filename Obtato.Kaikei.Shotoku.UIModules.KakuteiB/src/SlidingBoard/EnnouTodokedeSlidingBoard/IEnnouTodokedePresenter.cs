using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.EnnouTodokedeSlidingBoard
{
    /// <summary>
    /// 延納届出書Presenterインターフェース
    /// </summary>
    public interface IEnnouTodokedePresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        申告書B_ダイアログ延納届出 BindData { set; get; }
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
