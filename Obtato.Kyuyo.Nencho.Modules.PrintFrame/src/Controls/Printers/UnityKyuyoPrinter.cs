/*
 * Printer whose total count is a stored number, 1 until SetTotalPrintCount changes it, with job
 * separation turned off.
 */
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers
{
    /// <summary>
    /// １対１で対処するための印刷クラス
    /// </summary>
    public class UnityKyuyoPrinter : KyuyoPrinterBase
    {
        protected int _totalCount;
        
        protected override int TotalPrintCount
        {
            get { return _totalCount; }
        }
        
        public UnityKyuyoPrinter()
            : base()
        {
            isUpdatingGridEvent = true;
            this.DoJobSeparation = false;
            _totalCount = 1;
        }

        public void SetTotalPrintCount(int total)
        {
            _totalCount = total;
        }

        /// <summary>
        /// Overloads the base GetTotalPrintCount; this one returns the stored count without
        /// touching the container.
        /// </summary>
        public int GetTotalPrintCount()
        {
            return _totalCount;
        }

    }
}
