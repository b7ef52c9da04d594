namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// 摺動式ボードコンテンツのプレゼンター
    /// </summary>
    public interface IBasePresenter
    {
        /// <summary>
        /// ビュー
        /// </summary>
        IBaseView View { get; }
    }
}
