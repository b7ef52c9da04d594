/*
 * Two-digit string codes of the process field held in JigyoshaJohoResponse.Status; compared as
 * strings, "01" never equals "1".
 */
namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    public class StatusValue
    {
        public static readonly string 新規 = "01";

        public static readonly string 公表内容の変更 = "02";

        public static readonly string 登録の失効 = "03";

        public static readonly string 登記の取消 = "04";

        public static readonly string 削除 = "99";
    }
}
