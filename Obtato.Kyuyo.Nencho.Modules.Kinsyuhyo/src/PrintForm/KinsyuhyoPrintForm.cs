/*
 * Implements IPrintForm for a single A4 kinsyuhyo page. The preview and print paths each create a
 * KinsyuhyoPrintPage, apply the printer ticket, scale and offset from PrintViewPresenter, then
 * bind a KinsyuhyoPrintModelCollection built from the registered model collection and
 * header/footer model, yielding exactly one page. The print path also copies the range control's
 * selection into the current output device. The last displayable record count is kept between
 * calls so page control is reset only when that count changes.
 */
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm
{
    /// <summary>
    /// 金種表に関する印刷用クラスです。
    /// </summary>
    public class KinsyuhyoPrintForm :IPrintForm
    {

        #region プロパティとフィールド

        /// <summary>
        /// Every page, presenter and model is resolved from this container on each call.
        /// </summary>
        private IUnityContainer localContainer;
        /// <summary>
        /// Starts at 0, so the first SetDataContext with a nonzero record count always initializes
        /// page control.
        /// </summary>
        private int currentRecordNum = 0;       //比較するために保持しておく

        #endregion

        /// <summary>
        ///指定されたDIコンテナを使用して、印刷対象クラスを初期化します。
        /// </summary>
        /// <param name="container">DIコンテナ</param>
        public KinsyuhyoPrintForm(IUnityContainer container)
        {
            this.localContainer = container;
        }


        #region IPrintForm メンバ

        /// <summary>
        /// 印刷対象名を、印刷ページごとに取得します。
        /// </summary>
        public string ReportName
        {
            // Also used as the registration name for the model collection and header/footer model
            // in SetDataContext; changing it breaks both lookups.
            get { return "金種表#"; }
        }

        /// <summary>
        ///印刷対象の、帳票内容の説明文を取得します。
        /// </summary>
        public string FormName
        {
            get { return "金種表 単票(罫線有)"; }
        }


        /// <summary>
        /// テスト印刷が可能かを取得します。
        /// </summary>
        public bool CanTestPrint { get { return false; } }


        /// <summary>
        /// マイナンバー印刷が可能かを取得します。
        /// </summary>
        public bool CanPrintMynumber { get { return false; } }


        /// <summary>
        /// マイナンバーを除いて印刷できるかを取得します。
        /// </summary>
        public bool CanPrintIgnoreMynumber { get { return false; } }


        /// <summary>
        /// ジョブを分けての印刷が可能かを取得います。
        /// </summary>
        public bool CanSeparateJobs { get { return false; } }


        /// <summary>
        ///印刷用ページを生成するParentjobのコレクションを取得します。
        /// </summary>
        /// <returns>印刷用ページのコレクション</returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // The ticket is applied before SetDataContext so the A4 page size is in place when the
            // page width and displayable record count are measured.
            KinsyuhyoPrintPage printPage = CreatePageData(true);
            printPage.CreatesAsPreview = true;
            //印刷設定をページに反映させる
            this.ApplyPrintTicket(printPage.PrintPageData);
            //ページ設定をページに反映させる
            this.SetDataContext(printPage);
            // As an iterator, none of the setup above runs until the caller starts enumerating.
            yield return printPage.PrintPageData;
        }


        #region Privateメソッド


        /// <summary>
        /// 印刷用のページを作成します。
        /// </summary>
        private KinsyuhyoPrintPage CreatePageData(bool isPreview)
        {
            // The page constructor sizes its grid layout from the XAML controls.
            KinsyuhyoPrintPage pageData = new KinsyuhyoPrintPage(localContainer);
            PrintViewPresenter printPresenter = localContainer.Resolve<PrintViewPresenter>();
            pageData.CreatesAsPreview = isPreview;

            return pageData;
        }



        /// <summary>
        /// 印刷ページ取得時に、テストチェック変更毎に指定された行のみを印刷ページとして出力します。
        /// </summary>
        /// <param name="isPreview">プレビューで印刷開始したかどうか</param>
        /// <returns>印刷用ページのコレクション</returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // Always empty, matching CanTestPrint returning false.
            return new List<PrintPage>();
        }

        #endregion

        #endregion


        #region IPrintForm メンバ

        /// <summary>
        /// プリントコントロールから印刷したさいの印刷用ページを列挙します。
        /// </summary>
        /// <returns>印刷用ページのコレクション</returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            KinsyuhyoPrintPage printPage = CreatePageData(false);
            printPage.CreatesAsPreview = false;
            //印刷設定をページに反映させる
            this.ApplyPrintTicket(printPage.PrintPageData);
            //ページ設定をページに反映させる
            this.SetDataContext(printPage);

            // The range is set on the output device after the page is bound and before the page is
            // yielded.
            PrintViewPresenter printPresenter = localContainer.Resolve<PrintViewPresenter>();
            IOutputDeviceInfo outputInfo = printPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo;
            var rangeList = printPresenter.RangeControl.RangeList;
            // When the range control has no list, the device range is set to null.
            outputInfo.Range = rangeList != null ? printPresenter.RangeControl.RangeList.ToList() : null;

            yield return printPage.PrintPageData;
        }

        

        #endregion

        #region privatメソッド
        /// <summary>
        /// 印刷設定を適用します。
        /// </summary>
        /// <param name="page">印刷ページ</param>
        private void ApplyPrintTicket(KyuyoPrintRepeatPageEx page)
        {
            PrintViewPresenter presenter = this.localContainer.Resolve<PrintViewPresenter>();

            //印刷ページに印刷設定を適用する
            PrintTicket ticket = (presenter.PrinterControl.CurrentWriter).OutputDeviceInfo.InternalObject as PrintTicket;
            // The paper size is always A4, whatever the printer reports.
            PrintPageUtility.SetPageSize(ticket, page, PaperSize.A4);
            // The same scale goes to height and width, keeping the page's proportions.
            page.PaperStretchHeight = presenter.ScaleControl.Scale;
            page.PaperStretchWidth = presenter.ScaleControl.Scale;

            double offsetX = presenter.OffsetControl.OffsetX;
            double offsetY = presenter.OffsetControl.OffsetY;
            page.PaperOffset = new System.Windows.Point(offsetX, offsetY);

            // HeaderWidth is static, so every KyuyoPrintHeader gets the media width less 50; an A4
            // width of about 793.7 units gives 743.7.
            Kyuyo.Nencho.Modules.PrintFrame.Controls.KyuyoPrintHeader.HeaderWidth =
                PrintPageUtility.GetPageMediaSize(ticket, page.PaperSize).Width - 50d;
        }


        /// <summary>
        /// 添付ページをデータに反映させます。
        /// </summary>
        /// <param name="page">印刷ページ</param>
        private void SetDataContext(KinsyuhyoPrintPage page)
        {
            PrintViewPresenter printPresenter = this.localContainer.Resolve<PrintViewPresenter>();
            // This static width uses the presenter's Ticket rather than the writer's ticket and
            // subtracts 100 instead of 50.
            KinsyuhyoPrintHeader.HeaderWidth =
                 PrintPageUtility.GetPageMediaSize(printPresenter.Ticket, page.PrintPageData.PaperSize).Width - 100d;

            // A direct cast, so a different collection type registered under ReportName throws
            // InvalidCastException.
            KinsyuhyoModelCollection modelCollection =
                (KinsyuhyoModelCollection)this.localContainer.Resolve<IModelCollectionForPrint>(ReportName);
            HeaderFooterModel headerFooterModel = this.localContainer.Resolve<HeaderFooterModel>(ReportName);

            KinsyuhyoPrintModelCollection<IModelForPrint> kinsyuhyoPrintModel = new KinsyuhyoPrintModelCollection<IModelForPrint>(
                modelCollection,
                page,
                printPresenter.PageControlModel,
                headerFooterModel);

            // ページ内項目数の変更に合わせて、ページ情報の初期化
            InitializePageNoForChangingRecordNum(page, kinsyuhyoPrintModel);

            // The full record list is loaded only after page control has had the chance to reset.
            kinsyuhyoPrintModel.Update(modelCollection.ModelForPrintEnum.ToList());
            page.DataContext = kinsyuhyoPrintModel;
            // Static, so every KinsyuhyoPrintHeader shares this model.
            KinsyuhyoPrintHeader.HeaderFooterModel = headerFooterModel;
            //ヘッダフッタ情報初期化

            page.DataGrid.RefreshGridFieldVisibility(localContainer.Resolve<KinsyuhyoPresenter>());
        }

        /// <summary>
        /// ページ内項目数の変更に合わせて、ページ情報を初期化します
        /// </summary>
        ///<param name="page">印刷ページ</param>
        /// <param name="printModel">印刷用モデル</param>
        private void InitializePageNoForChangingRecordNum(KinsyuhyoPrintPage page, KinsyuhyoPrintModelCollection<IModelForPrint> printModel)
        {

            // On the first call with 30 rows, 0 differs from 30, so page control resets and 30 is
            // stored; another call with 30 keeps the page position, and a change to 25 resets it
            // again.
            int recordNum = page.PrintPageData.GetDisplayableRecordCount();

            //比較用に保持しておいたページ内項目数と、現在のページ内項目数を比較
            if (currentRecordNum != recordNum)
            {
                printModel.InitializePageControl();
                currentRecordNum = recordNum;
            }
        }


        #endregion


        #region IPrintForm メンバ

        /// <summary>
        /// 対象ドキュメント画面オープン時に呼ばれるメソッドです。
        /// </summary>
        public void OnShow()
        {
        }

        /// <summary>
        /// Nothing is held open, so closing needs no cleanup.
        /// </summary>
        public void OnClosed()
        {
        }

        #endregion
    }
}
