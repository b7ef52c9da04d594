namespace Obtato.Kaikei.Shotoku.Models.Fudosan
{
    /// <summary>
    /// A print target of real-estate income forms, whose pages follow the property list and
    /// breakdown settings chosen on the print screen.
    /// </summary>
    public interface IFudosanPrintTarget
    {
        /// <summary>不動産所得用かどうか</summary>
        bool IsFudosan { get; }

        /// <summary>印刷設定を更新する</summary>
        /// <returns>true:ページが変わった</returns>
        bool UpdateSetting(FudosanPrintSetting param);
    }
}
