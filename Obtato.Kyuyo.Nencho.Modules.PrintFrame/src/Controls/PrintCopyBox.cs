/*
 * Edits the number of copies for the current printer, working through the presenter, view model
 * and report printers resolved from the Unity container. InitControl subscribes to the printer
 * control's InitPrintCopy event and also loads the values once straight away. Loading takes the
 * box's maximum from the printer's maximum copies and its value from the current writer. Leaving
 * the box writes the count back to the writer. Both paths push the count to the report's printer
 * and refresh the view's page count.
 */
using System.Drawing.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using System.Windows;
using System;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// Printer のコピー部数を取り扱うコントロールです。
    /// </summary>
    public partial class PrintCopyBox : PrintControlBase, IGenericControl
    {
        #region Constructor・Destructor

        /// <summary>
        /// Every method after construction resolves services from this container, so InitControl
        /// and the handlers depend on the container constructor.
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion
#pragma warning restore 1591,0105
        #region IUiControl
        /// <summary>
        /// Gets the group header.
        /// </summary>
        /// <value>The group header.</value>
        public string GroupHeader
        {
            get { return "部数を設定しましょう"; }
        }
        public PrintCopyBox()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintCopyBox"/> class.
        /// </summary>
        /// <param name="container">UnityContainer.</param>
        public PrintCopyBox(IUnityContainer container)
        {
            _container = container;
            this.InitializeComponent();
        }
        /// <summary>
        /// Initials the control.
        /// </summary>
        public void InitControl() {
            _container.Resolve<PrintViewPresenter>().PrinterControl.InitPrintCopy += new Action(PrinterControl_InitPrintCopy);
            this.PrinterControl_InitPrintCopy();
        }
        /// <summary>
        /// Printerのコピー数をテキストボックスに初期化してます。
        /// </summary>
        private void PrinterControl_InitPrintCopy() {
            var _presenter = _container.Resolve<PrintViewPresenter>();
            string printerName = _presenter.PrinterControl.CurrentWriter.FullName;
            // PrinterSettings looked up by printer name supplies that printer's maximum copy
            // count, which becomes the upper bound of the copies box.
            PrinterSettings ps = new PrinterSettings();
            ps.PrinterName = printerName;
            this.Copy.RangeMax = ps.MaximumCopies;
            this.Copy.CurrentValue = _presenter.PrinterControl.CurrentWriter.OutputDeviceInfo.Copy;
            this.Copy.Text = this.Copy.CurrentValue.ToString();
            this.UpdateTotalPrintCount();
        }
        public void SaveConfig() {
        }
        /// <summary>
        /// コピー数を更新する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Copy_LostFocus(object sender, RoutedEventArgs e) {
            var _presenter = _container.Resolve<PrintViewPresenter>();
            // Without a selected writer the count is neither stored nor propagated.
            if (_presenter.PrinterControl.CurrentWriter != null) {
                _presenter.PrinterControl.CurrentWriter.OutputDeviceInfo.Copy = Copy.CurrentValue;
                this.UpdateTotalPrintCount();
            }
        }
        /// <summary>
        /// コピー数を更新する
        /// </summary>
        protected virtual void UpdateTotalPrintCount() {
            var util = _container.Resolve<PrintViewModel>();
            string chohyo = util.PrintReportName;
            // The report printer is registered under the report name; if the resolved printer is
            // not a UnityKyuyoPrinter, nothing is updated.
            var reportPrinter = _container.Resolve<KyuyoPrinterBase>(chohyo) as UnityKyuyoPrinter;
            if (reportPrinter != null) {
                //印刷部数、用紙サイズ等の情報を更新する
                reportPrinter.SetTotalPrintCount(this.Copy.CurrentValue);
                var _presenter = _container.Resolve<PrintViewPresenter>();
                // While the presenter is still initializing, the view is not refreshed.
                if (!_presenter.IsInitializing) {
                    _presenter.PrintView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
                }
            }
        }
        #endregion
    }
}
