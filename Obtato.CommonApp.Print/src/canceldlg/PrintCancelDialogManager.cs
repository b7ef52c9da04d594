/*
 * Defines the calls a print job makes on a cancel dialog. These cover setup for printing or
 * preview, start, end and per-page notices, error and out-of-range notices, and polling for abort
 * or cancel.
 */
namespace Obtato.CommonApp.Print.canceldlg
{
    using Obtato.CommonApp.Print.Device;
    using System;

    public abstract class PrintCancelDialogManager
    {
        protected PrintCancelDialogManager()
        {
        }

        public abstract PdAbortProc AbortProc();
        public abstract void BeginPageAction(OutputDevice device, int num, bool flg);
        public abstract IntPtr CancelDialogHandle();
        public abstract void EndPrint();
        public abstract bool Initialize(IntPtr hWnd);
        public abstract bool InitializeForPreview(IntPtr hWnd);
        public abstract bool IsAbort();
        public abstract bool IsSelectCancel();
        public abstract void NoPrintAction();
        /// <summary>
        /// Unlike the other members this one is virtual with an empty body, so subclasses need not
        /// override it.
        /// </summary>
        public virtual void OneBlockLayoutedAction(OutputDevice device, int num)
        {
        }

        public abstract void OutputErrorAction(string str, int num);
        public abstract void OuterRangePageAction();
        public abstract void StartPrint();
    }
}
