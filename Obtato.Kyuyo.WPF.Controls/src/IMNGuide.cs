using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// 給与サイドで利用するマイナンバーガイド用のユーザーコンテロールへのインターフェース
    /// </summary>
    [Guid("E37126B8-3A59-4018-9F35-7B1DF67B8F49")]
    public interface IMNGuide
    {
        /// <summary>
        /// マイナンバーガイド用ユーザーコントロールの作成メソッド
        /// </summary>
        /// <param name="parent">親ウィンドウ</param>
        /// <param name="grade">グレード</param>
        /// <param name="mainWnd">メインウィンドウのハンドル</param>
        /// <returns></returns>
        nint CreateControl(nint parent, int grade, nint mainWnd);

        /// <summary>
        /// 画面のサイズ変更要求
        /// </summary>
        void SizeChange();

        /// <summary>
        /// フォーカスセットの呼び出し
        /// </summary>
        void SetFocus();
    }
}
