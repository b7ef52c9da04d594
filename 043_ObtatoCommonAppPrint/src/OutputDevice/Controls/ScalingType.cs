namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    /// <summary>
    /// Whether scaling applies to the whole page or only to the grid.
    /// </summary>
    public enum ScalingType
    {
        All,
        GridOnly
    }
}
