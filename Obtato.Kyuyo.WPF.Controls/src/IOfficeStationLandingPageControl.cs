using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.WPF.Controls
{
    /// <summary>
    /// インターフェース
    /// </summary>
    [ComVisible(true)]
    [Guid("C15F2ECA-5E6B-4DB8-8A27-A46119582823")]
    public interface IOfficeStationLandingPageControl
    {
        /// <summary>
        /// ランディングページのインスタンスを作成する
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
    }
}
