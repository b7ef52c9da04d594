namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 印刷対象の申告区分: the statement a FudosanPrintTarget prints (blue-return real-estate
    /// statement or white real-estate statement), by which its print pages pick their
    /// operation-log ids.
    /// </summary>
    public enum 申告区分
    {
        青,
        収支内訳書不動産,
    }
}
