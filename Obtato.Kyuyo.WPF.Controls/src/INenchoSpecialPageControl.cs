using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// インターフェース
    /// </summary>
    [ComVisible(true)]
    [Guid("B7812226-E67C-45EB-BD1E-F359D1F2FA07")]
    public interface INenchoSpecialPageControl
    {
        /// <summary>
        /// 年調按分特別ページのインスタンスを作成する
        /// </summary>
        /// <param name="parent">親ウィンドウ</param>
        /// <param name="mainWindow">メインウィンドウのハンドル</param>
        /// <returns></returns>
        nint CreateControl(nint parent, nint mainWindow);

        /// <summary>
        /// サイズ変更
        /// </summary>
        void SizeChange();

        /// <summary>
        /// フォーカスセット
        /// </summary>
        void SetFocus();

        /// <summary>
        /// 令和元年かどうかを返す
        /// </summary>
        /// <returns></returns>
        bool GetIsR1();
    }
}
