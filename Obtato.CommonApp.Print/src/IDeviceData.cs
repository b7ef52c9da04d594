namespace Obtato.CommonApp.Print
{
    /// <summary>
    /// Settings one kind of output device takes through SetDeviceData (printer DEVMODE, file or
    /// text output settings).
    /// </summary>
    public interface IDeviceData
    {
    }
}
