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
        Invariable = All
    }
}
