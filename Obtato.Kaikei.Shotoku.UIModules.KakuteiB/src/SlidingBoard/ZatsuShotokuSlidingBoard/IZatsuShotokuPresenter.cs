using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard
{
    /// <summary>
    /// 雑所得の金額の計算　Presenterインターフェース
    /// </summary>
    public interface IZatsuShotokuPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        ZatsuShotokuViewModel BindData { set; get; }
        /// <summary>
        /// 保存処理
        /// </summary>
        bool Save();
        /// <summary>
        /// 計算処理
        /// </summary>
        void Calculate();
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        bool Check();
        /// <summary>
        /// ヘルプ表示処理
        /// </summary>
        void ShowHelp();
    }
}
