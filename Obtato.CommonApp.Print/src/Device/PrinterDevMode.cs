/*
 * Holds a spooler DEVMODE structure as printer-specific device data.
 */
using Obtato.CommonApp.Print.Win32Wrapper;

namespace Obtato.CommonApp.Print.Device
{
    //Printerで利用  
    public class PrinterDevMode : IDeviceData
    {
        public SpoolWrapper.DEVMODE devmode;
    }
}
