/*
 * Declares an interface with a fixed GUID and one Int32 entry point taking type strings, a parent
 * window handle and file names.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using Obtato.App.Atena.Model;

namespace Obtato.App.Atena
{
    [Guid("B395A941-215C-43CC-9993-A02B1D86699E")]
    public interface IYAtena
    {
        Int32 AtenaMain(string strProductType, string strOutputType, IntPtr hParentWnd, string lpAddressFileName, string lpInvoiceFileName);
    }
}
