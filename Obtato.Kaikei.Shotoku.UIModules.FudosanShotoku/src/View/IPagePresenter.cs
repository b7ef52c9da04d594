using Obtato.Kaikei.Shotoku.Models.Fudosan;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View
{
    /// <summary>
    /// 不動産の印刷ページのプレゼンター。印刷ページの DataContext になる。
    /// </summary>
    public interface IPagePresenter
    {
        /// <summary>印刷設定を反映する</summary>
        bool UpdateParameter(FudosanPrintSetting fps);

        /// <summary>総ページ数</summary>
        int GetPageCount();
    }
}
