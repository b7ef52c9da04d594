using System.Windows;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// 摺動式ボードコンテンツのビュー
    /// </summary>
    public interface IBaseView
    {
        /// <summary>
        /// 摺動式板の初期化
        /// </summary>
        /// <param name="presenter">摺動式板コンテンツのプレゼンター</param>
        void Initialize(IBasePresenter presenter);
    }
}
