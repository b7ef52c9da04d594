namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    /// <summary>
    /// Whether scaling applies to the whole page or only to the grid.
    /// </summary>
    public enum ScalingType
    {
        All,
        GridOnly,
        /// <summary>Header and footer keep their proportion to the grid: they scale with it, as in All.</summary>
        Invariable = All,
        /// <summary>The name part 016 uses for the same: header and footer images scale with the grid.</summary>
        RepeatImage = All,
        /// <summary>The name part 031 uses for the same: header and footer scale with the form.</summary>
        FormShape = All
    }
}
