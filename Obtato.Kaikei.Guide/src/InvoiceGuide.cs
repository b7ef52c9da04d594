/*
 * COM-creatable entry point that shows the WPF guide dialog modally over a native caller, owned by
 * a helper window built from the parent handle. It copies NeverAgain into the dialog before
 * showing it and back out after the dialog closes.
 */
using System;
using Obtato.Kaikei.Common.UI.DummyWindow;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Guide
{
    [Guid("3B6E6B21-B8F9-4C45-91BF-2354790A4D43")]
    [ComVisible(true)]
    public class InvoiceGuide : IInvoiceGuide
    {
        public void Show(IntPtr parent)
        {
            using (DummyWindowManager dummy = new DummyWindowManager(parent))
            {
                var dlg = new InvoiceGuideWindow();
                var helper = new System.Windows.Interop.WindowInteropHelper(dlg);
                // A raw HWND cannot be assigned to a WPF Owner directly, so the interop helper
                // ties the dialog to the helper window's handle.
                helper.Owner = dummy.DummyWindowHandle;
                dlg.ShowInTaskbar = false;
                dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                dlg.NeverAgain = this.NeverAgain;
                dlg.ShowDialog();
                this.NeverAgain = dlg.NeverAgain;
            }            
        }

        public bool NeverAgain { get; set; }
    }
   
}
