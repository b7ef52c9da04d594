namespace Obtato.CommonApp.Print.Window.Parts
{
    using System.Windows;

    /// <summary>
    /// 画像ボタンClick時のイベントハンドラです
    /// </summary>
    public delegate void ImageButtonClickHandler();
}
