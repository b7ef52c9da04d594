/*
 * Describes an output target that writes a whole OutputDocument or a single FixedPage, with or
 * without a PrintCancelDialog. Device identity is read through the name, port and driver
 * properties. Settings go in either as an IOutputDeviceInfo or as a string.
 */
namespace Obtato.CommonApp.Print.OutputDevice
{
    using System;
    using System.Windows;
    using System.Windows.Documents;
    using Obtato.CommonApp.Print.Window;

    public interface IWriter
    {
        IOutputDeviceInfo OutputDeviceInfo { get; }

        string Name { get; }

        string FullName { get; }

        string PortName { get; }

        string DriverName { get; }

        Point PageImageableOrigin { get; }

        bool Write(OutputDocument document);

        bool Write(OutputDocument doucment, PrintCancelDialog dialog);

        bool Write(FixedPage page);

        bool Write(FixedPage page, PrintCancelDialog dialog);

        /// <summary>
        /// Returns a function rather than a result, and its result is a nullable bool, unlike the
        /// bool that Write returns.
        /// </summary>
        Func<bool?> WriteAsync(OutputDocument document);

        Func<bool?> WriteAsync(OutputDocument doucment, PrintCancelDialog dialog);

        void OpenProperty();

        void OpenProperty(IntPtr hWnd);

        void SetOutputDeviceInfo(IOutputDeviceInfo deviceifo);

        void SetOutputDeviceInfo(string serializedObject);
    }
}
