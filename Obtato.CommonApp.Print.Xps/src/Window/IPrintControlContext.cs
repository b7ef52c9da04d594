namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// Shared state of a group of print controls; hand the PrintContext of one control to the
    /// constructor of the next so they work on one report, form, printer and settings document.
    /// </summary>
    public interface IPrintControlContext
    {
    }
}
