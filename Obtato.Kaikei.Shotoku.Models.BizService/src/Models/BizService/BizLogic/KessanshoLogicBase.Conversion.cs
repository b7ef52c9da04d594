namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// Conversions between the output managers' values (double, int) and the forms' amounts
    /// (decimal). A blank (null) stays blank.
    /// </summary>
    public abstract partial class KessanshoLogicBase
    {
        protected static decimal? ToDecimal(double? value)
        {
            return value.HasValue ? (decimal?)value.Value : null;
        }

        protected static decimal? ToDecimal(int? value)
        {
            return value.HasValue ? (decimal?)value.Value : null;
        }

        protected static double? ToDouble(decimal? value)
        {
            return value.HasValue ? (double?)value.Value : null;
        }

        protected static int? ToInt32(decimal? value)
        {
            return value.HasValue ? (int?)value.Value : null;
        }
    }

    /// <summary>
    /// 減価償却の方法 (PsGenkaShokyakuRecord.method)
    /// </summary>
    public enum ShokyakuMethod
    {
        /// <summary>定額法</summary>
        teigaku = 1,
        /// <summary>定率法</summary>
        teiritsu = 2,
        /// <summary>均等償却</summary>
        kintou = 3,
        /// <summary>即時償却</summary>
        sokuji = 4,
        /// <summary>任意償却</summary>
        nini = 5,
        /// <summary>最低 (少額資産)</summary>
        saitei = 6,
    }
}
