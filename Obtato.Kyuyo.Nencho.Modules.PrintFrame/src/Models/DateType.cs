namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 日付タイプ
    /// </summary>
    public enum DateType
    {
        /// <summary>
        /// The value 0 is the default; HeaderFooterPrintConfig starts with 本日.
        /// </summary>
        本日 = 0,
        指定日,
        // The names the header/footer control uses.
        Today = 本日,
        AppointedDay = 指定日,
    }
}
