/*
 * Builds the single printable page for this deduction declaration form in three modes: preview and
 * real print bind employer data from the collection registered in the Unity container, while test
 * mode binds a fixed-value sample collection. Each Get method creates a FuyokojoPrintPage, sets
 * the collection as its DataContext, fills a fresh FuyokojoModel's BindData with the employer
 * name, address, 法人番号 and IgnoreMynumber, then passes the page to ApplyPrintTicket for landscape
 * A3 at the preview scale. The methods are iterators, so none of this runs until the caller
 * enumerates the result, which yields exactly one page.
 */
using System.Collections.Generic;
using System.Printing;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm
{
    /// <summary>
    /// Subclasses supply FormName, which FuyokojoPrintPage compares against one exact literal to
    /// decide whether to hide its form layer on real output.
    /// </summary>
    public abstract class FuyokojoPrintFormBase : IPrintForm
    {
        /// <summary>
        /// Shared by every Get method and by ApplyPrintTicket to resolve the print collection and
        /// the PrintViewPresenter.
        /// </summary>
        protected readonly IUnityContainer _container;

        public abstract string FormName { get; }

        /// <summary>
        /// The same string is the registration name used to resolve the print collection in preview
        /// and print.
        /// </summary>
        public string ReportName { get { return "扶養控除等申告書#"; } }

        /// <summary>
        /// テスト印刷可能かどうか
        /// </summary>
        public bool CanTestPrint { get { return true; } }

        /// <summary>
        /// マイナンバー印刷可能かどうか
        /// </summary>
        public bool CanPrintMynumber { get { return false; } }

        /// <summary>
        /// マイナンバーなしで印刷可能かどうか
        /// </summary>
        public bool CanPrintIgnoreMynumber { get { return true; } }

        /// <summary>
        /// 請求書など複数の印刷単位がある帳票かどうか
        /// </summary>
        public bool CanSeparateJobs { get { return true; } }

        /// <summary>
        /// 扶養控除等申告書の印刷を生成するクラスのコンストラクタ
        /// </summary>
        public FuyokojoPrintFormBase(IUnityContainer container)
        {
            _container = container;
        }

        /// <summary>
        /// 印刷を行うページを生成し返却するメソッド。
        /// </summary>
        /// <returns></returns>
        private FuyokojoPrintPage CreatePrintPage(bool isPreview)
        {
            return new FuyokojoPrintPage(FormName, isPreview);
        }

        /// <summary>
        /// PrintTicketを考慮して、印刷ページの用紙方向、用紙サイズなどを適用する。
        /// </summary>
        /// <param name="page"></param>
        protected virtual PrintTicket ApplyPrintTicket(PrintPage page)
        {
            var presenter = _container.Resolve<PrintViewPresenter>();
            // Direct cast, so a printer control that is not a PrintControlBase throws
            // InvalidCastException.
            var printController = (PrintControlBase)presenter.PrinterControl;
            // The as operator yields null when the device's internal object is not a PrintTicket;
            // the null check below then skips only the orientation, and scale and paper size are
            // still applied.
            var printTicket = printController.CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;

            if (printTicket != null)
            {
                printTicket.PageOrientation = PageOrientation.Landscape;
            }

            // Width and height take the same ScaleControl value, so the page keeps its aspect
            // ratio; a scale of 0.5 halves both.
            page.PaperStretchWidth = presenter.ScaleControl.Scale;
            page.PaperStretchHeight = presenter.ScaleControl.Scale;

            // Paper size is fixed to A3 whatever the ticket says, and is set even when no ticket
            // was found.
            page.PaperSize = Obtato.CommonApp.Print.OutputDevice.Controls.PaperSize.A3;

            return printTicket;
        }

        /// <summary>
        /// 印刷プレビュー用のソースオブジェクト列挙を生成するメソッド
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var printPage = this.CreatePrintPage(true);

            // The direct cast throws if the instance registered under this name is another
            // IModelCollectionForPrint type, and Resolve fails if no such named registration
            // exists.
            var modelCollection = (FuyokojoModelCollection)_container.Resolve<IModelCollectionForPrint>("扶養控除等申告書#");
            printPage.DataContext = modelCollection;

            // The model gets null for its four other arguments; only its BindData is filled before
            // the page binds it.
            var m = new FuyokojoModel(this._container,
                        null,
                        null,
                        null,
                        null);
            m.BindData = new 扶養控除申告書();
            m.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value = modelCollection.給与の支払者の名称;
            m.BindData.扶養控除申告書画面.給与支払者の所在地_住所.Value = modelCollection.給与の支払者の所在地;
            m.BindData.扶養控除申告書画面.法人番号 = modelCollection.法人番号;
                        
            // Copied alongside the employer fields so the bound page sees the collection's
            // IgnoreMynumber setting.
            m.BindData.IgnoreMynumber = modelCollection.IgnoreMynumber;
            printPage.BindData(m);

            this.ApplyPrintTicket(printPage.PrintPage);
            yield return printPage.PrintPage;
        }

        /// <summary>
        /// テスト印刷用のソースオブジェクト列挙を生成するメソッド
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // Unlike preview and print, the caller chooses isPreview here, so a test print on the
            // matching form name can still hide the form layer.
            var printPage = this.CreatePrintPage(isPreview);

            // Fixed sample values replace the container-registered collection, so test output does
            // not depend on the registered report data.
            var sampleShokanCollection = new Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models.FixedValueModel.FuyokojoFixedValueModelCollection();
            printPage.DataContext = sampleShokanCollection;

            var m = new FuyokojoModel(this._container,
                        null,
                        null,
                        null,
                        null);
            
            m.BindData = new 扶養控除申告書();
            m.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value = sampleShokanCollection.給与の支払者の名称;
            m.BindData.扶養控除申告書画面.給与支払者の所在地_住所.Value = sampleShokanCollection.給与の支払者の所在地;
            m.BindData.扶養控除申告書画面.法人番号 = sampleShokanCollection.法人番号;
            m.BindData.IgnoreMynumber = sampleShokanCollection.IgnoreMynumber;
            printPage.BindData(m);

            this.ApplyPrintTicket(printPage.PrintPage);
            yield return printPage.PrintPage;
        }

        /// <summary>
        /// 印刷用のソースオブジェクト列挙を生成するメソッド
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            // Same steps as GetSourceVisualPreview but with isPreview false, which is what lets
            // FuyokojoPrintPage collapse its form layer for the matching FormName.
            var printPage = this.CreatePrintPage(false);			
			
            var modelCollection = (FuyokojoModelCollection)_container.Resolve<IModelCollectionForPrint>("扶養控除等申告書#");
            printPage.DataContext = modelCollection;

            var m = new FuyokojoModel(this._container,
                       null,
                       null,
                       null,
                       null);
            m.BindData = new 扶養控除申告書();
            m.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value = modelCollection.給与の支払者の名称;
            m.BindData.扶養控除申告書画面.給与支払者の所在地_住所.Value = modelCollection.給与の支払者の所在地;
            m.BindData.扶養控除申告書画面.法人番号 = modelCollection.法人番号;
            m.BindData.IgnoreMynumber = modelCollection.IgnoreMynumber;
            printPage.BindData(m);

            this.ApplyPrintTicket(printPage.PrintPage);
            yield return printPage.PrintPage;
        }

        /// <summary>
        /// プレビュー画面に表示中に呼ばれるメソッド
        /// </summary>
        public void OnShow()
        {
            
        }

        /// <summary>
        /// プレビュー画面が閉じられたときに呼ばれるメソッド
        /// </summary>
        public void OnClosed()
        {
            
        }
    }
}
