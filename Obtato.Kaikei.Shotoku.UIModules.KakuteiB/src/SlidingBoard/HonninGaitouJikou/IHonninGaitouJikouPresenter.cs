using Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.HonninGaitouJikou
{
    /// <summary>
    /// IHonninGaitouJikouPresenter
    /// </summary>
    public interface IHonninGaitouJikouPresenter : IBasePresenter
    {
        /// <summary>
        /// 申告書情報を取得または設定します
        /// </summary>
        申告書B_ダイアログ本人該当事項等_V2_0 BindData { get; set; }

        /// <summary>
        /// 配偶者・扶養親族の欄にフォーカスを移して開くかどうか
        /// </summary>
        bool SetFocus配偶者扶養親族 { get; set; }

        /// <summary>
        /// 再計算
        /// </summary>
        void Calculate();

        /// <summary>
        /// 保存
        /// </summary>
        bool Save();

        /// <summary>
        /// Opens the help for this screen. It has no return value, so a caller cannot tell whether
        /// help was shown.
        /// </summary>
        void ShowHelp();

        #region エラーチェック

        /// <summary>
        /// 未選択エラーが表示されているかどうか
        /// </summary>
        bool 要因未選択エラー { get; }

        /// <summary>
        /// 配偶者の氏名生年月日エラー
        /// </summary>
        氏名生年月日エラーInfo 配偶者氏名生年月日エラー { get; }

        /// <summary>
        /// 扶養親族の氏名生年月日エラー
        /// </summary>
        氏名生年月日エラーInfo 扶養親族氏名生年月日エラー { get; }

        /// <summary>
        /// 専従者控除の夫妻ありエラーチェック
        /// </summary>
        bool ErrorCheck専従者控除夫妻あり();

        #endregion

        /// <summary>
        /// 指定されたURIを表示します
        /// </summary>
        void ShowUri(string uri);
    };
}
