using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// 給与サイドで利用するナビウィンドウのインターフェース
    /// </summary>
    [Guid("2A14468D-07BB-46d3-89FC-1683CCA9D4EE")]
    public interface IMynumberNavi
    {
        /// <summary>
        /// ナビウィンドウコントロールの作成メソッド
        /// </summary>
        /// <param name="parent">親ウィンドウ</param>
        /// <param name="grade">グレード</param>
        /// <param name="mainWnd">メインウィンドウのハンドル</param>
        /// <returns></returns>
        nint CreateControl(nint parent, int grade, nint mainWnd);

        /// <summary>
        /// 画面のサイズ変更
        /// </summary>
        void SizeChange();

        /// <summary>
        /// フォーカスのSet
        /// </summary>
        void SetNaviFocus();
    }
}
