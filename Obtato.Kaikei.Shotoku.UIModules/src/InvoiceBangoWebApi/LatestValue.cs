/*
 * Values of the latest field; IsLatest tests for 最新情報 ("1").
 */
namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    public class LatestValue
    {
        public static readonly string 過去情報 = "0";

        public static readonly string 最新情報 = "1";
    }
}
