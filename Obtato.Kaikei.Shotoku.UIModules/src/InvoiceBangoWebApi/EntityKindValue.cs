/*
 * Codes of the kind field; CreateJigyoshaJoho compares against 法人 to choose the address.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    public class EntityKindValue
    {
        public static readonly string 個人 = "1";

        public static readonly string 法人 = "2";
    }
}
