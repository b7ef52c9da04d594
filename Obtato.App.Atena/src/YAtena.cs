/*
 * Shows one of two modal dialogs and returns its result: output type "A" uses the Jyusyoroku view
 * model and window, and any other value uses the invoice pair. If the view model reports an
 * OwnerDLGResult of -1 after construction, the call returns -1 and no window is shown.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.App.Atena
{
    [Guid("AA778EAE-94B7-468B-8FF6-E0E2928E2EC9")]
    public class YAtena :IYAtena
    {
        public int AtenaMain(string strProductType, string strOutputType, IntPtr hParentWnd, string lpAddressFileName, string lpInvoiceFileName)
        {
            if (strOutputType == "A")
            {
                var vmJyusyoroku = new JyusyorokuViewModel(strProductType, strOutputType, lpAddressFileName);
                if(vmJyusyoroku.OwnerDLGResult == -1)
                    return -1;

                var viewJyusyoroku = new JyusyorokuWindow(vmJyusyoroku, hParentWnd);

                viewJyusyoroku.ShowDialog();
                // This is read after ShowDialog returns, so it holds whatever result the dialog
                // left in the view model.
                return vmJyusyoroku.OwnerDLGResult;
            }
            else
            {
                var vmInvoice = new InvoiceViewModel(strProductType, strOutputType, lpAddressFileName, lpInvoiceFileName);
                if (vmInvoice.OwnerDLGResult == -1)
                    return -1;

                var viewInvoice = new InvoiceWindow(vmInvoice, hParentWnd);
                viewInvoice.ShowDialog();
                return vmInvoice.OwnerDLGResult;
            }
        }
    }
}
