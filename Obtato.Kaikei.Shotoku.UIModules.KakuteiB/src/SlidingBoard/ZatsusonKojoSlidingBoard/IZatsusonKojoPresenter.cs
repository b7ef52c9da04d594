using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsusonKojoSlidingBoard
{
    /// <summary>
    /// 雑損控除の金額の計算　Presenterインターフェース
    /// </summary>
    public interface IZatsusonKojoPresenter : IBasePresenter
    {
        /// <summary>
        /// バインドデータ
        /// </summary>
        ZatsusonKojoViewModel BindData { set; get; }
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
    }
}
