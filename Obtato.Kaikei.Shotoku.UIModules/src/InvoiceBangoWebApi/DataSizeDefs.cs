/*
 * Length limits counted in full-width characters; CreateJigyoshaJoho doubles them into Shift_JIS
 * byte limits (300→600, 600→1200).
 */
namespace Obtato.Kaikei.Shotoku.UIModules.InvoiceBangoWebApi
{
    public class DataSizeDefs
    {
        // 氏名又は名称の最大長（全角換算）
        public static readonly int NameMaxLength = 300;

        // 本店又は主たる事務所の所在地の最大長（全角換算）
        public static readonly int AddressMaxLength = 600;
    }
}
