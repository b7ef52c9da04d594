/*
 * COM contract to show the guide over a native window and carry its opt-out flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Guide
{
    [ComVisible(true)]
    [Guid("1C7799A3-F3E2-4E59-BEF3-AE3814429376")]
    public interface IInvoiceGuide
    {
        void Show(IntPtr parent);

        bool NeverAgain { get; set; }
    }
}
