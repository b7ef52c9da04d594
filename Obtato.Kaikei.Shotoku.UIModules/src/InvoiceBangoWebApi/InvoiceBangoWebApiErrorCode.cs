/*
 * InvoiceJigyoshaJoho.ErrorCode values, where NoError and E0000 are both 0; the other members
 * follow HojinBangoWebApiErrorCode's pattern shifted down by 2000, e.g. E1404 against E3404.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    /// <summary>
    /// 登録番号WebAPIエラーコード
    /// </summary>
    public enum InvoiceBangoWebApiErrorCode : int
    {
        NoError = 0,
        E0000 = 0,
        E1000 = 1000,
        E1001 = 1001,
        E1002 = 1002,
        E1400 = 1400,
        E1401 = 1401,
        E1403 = 1403,
        E1404 = 1404,
        E1408 = 1408,
        E1413 = 1413,
        E1429 = 1429,
        E1500 = 1500,
        E1502 = 1502,
        E1503 = 1503,
        E1504 = 1504,
        E1999 = 1999,
        E2000 = 2000,
        E2999 = 2999,
    }
}
