/*
 * Implements the cancel-dialog contract with no behaviour. It provides no dialog handle and no
 * abort callback, its initializers report failure, and its abort and cancel checks report false,
 * so printing driven through it shows no cancel UI and is never stopped by this manager.
 */
namespace Obtato.CommonApp.Print.canceldlg
{
    using Obtato.CommonApp.Print.Device;
    using System;

    public class CancelDialogManager : PrintCancelDialogManager
    {
        public override PdAbortProc AbortProc()
        {
            // Returning null means callers receive no abort callback from this manager.
            return null;
        }

        public override void BeginPageAction(OutputDevice device, int nowPage, bool canCancel)
        {
        }

        public override IntPtr CancelDialogHandle()
        {
            return IntPtr.Zero;
        }

        public override void EndPrint()
        {
        }

        public override bool Initialize(IntPtr hWnd)
        {
            // Returning false reports that no dialog was set up.
            return false;
        }

        public override bool InitializeForPreview(IntPtr hWnd)
        {
            return false;
        }

        public override bool IsAbort()
        {
            // Constant false, so a print loop polling this never sees an abort request.
            return false;
        }

        public override bool IsSelectCancel()
        {
            return false;
        }

        public override void NoPrintAction()
        {
        }

        public override void OneBlockLayoutedAction(OutputDevice device, int linecount)
        {
        }

        public override void OutputErrorAction(string title, int errorstatus)
        {
        }

        public override void OuterRangePageAction()
        {
        }

        public override void StartPrint()
        {
        }
    }
}
