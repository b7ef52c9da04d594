namespace Obtato.Kaikei.Shotoku.Models.BizService.PsMapping
{
    /// <summary>
    /// Conversions between the output managers' values and the forms' amounts; a blank (null)
    /// stays blank.
    /// </summary>
    public static class NullableValueExtensions
    {
        public static decimal? ToNullOrValue(this double? value)
        {
            return value.HasValue ? (decimal?)value.Value : null;
        }

        public static decimal? ToNullOrValue(this int? value)
        {
            return value.HasValue ? (decimal?)value.Value : null;
        }

        public static double? ToNullOrValueDouble(this decimal? value)
        {
            return value.HasValue ? (double?)value.Value : null;
        }

        public static int? ToNullOrValueInt(this decimal? value)
        {
            return value.HasValue ? (int?)value.Value : null;
        }
    }
}
