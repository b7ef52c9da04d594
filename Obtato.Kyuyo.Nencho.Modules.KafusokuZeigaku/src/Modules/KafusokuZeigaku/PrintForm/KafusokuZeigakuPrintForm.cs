/*
 * Builds the print preview and print output for the list as a single repeat page per request. Each
 * request first applies the print ticket settings (A3 rotated paper, scale, offset and header
 * width), and then binds a page model built from the collection, the presenter's page control
 * model and the header/footer model, all resolved from the container. The order matters because
 * the number of records a page can show depends on the paper size. The instance keeps the last
 * displayable record count between requests, so the page control is restarted only when that count
 * changes.
 */
using Obtato.CommonApp.Print.OutputDevice;
using System.Collections.Generic;
using System.Windows;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.PrintForm
{
    /// <summary>
    /// 過不足税額一覧印刷用のフォームです。
    /// </summary>
    public class KafusokuZeigakuPrintForm : IPrintForm
    {
        #region フィールド
        protected readonly IUnityContainer _container;
        /// <summary>
        /// Starts at 0, so the first request restarts the page control whenever the page can show
        /// any records. For example, 0 then 25 restarts and stores 25, and a later 25 skips the
        /// restart.
        /// </summary>
        private int currentRecordNum;
        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// 現在印刷している内容を特定するためのレポート名を取得します。
        /// </summary>
        public string ReportName
        {
            // Also used as the registration name when resolving HeaderFooterModel, and the model
            // collection is resolved with the same literal, so these names must stay in step.
            get { return "過不足税額一覧#"; }
        }

        /// <summary>
        /// 現在印刷している内容を特定するためのフォーム名を取得します。
        /// </summary>
        public string FormName
        {
            get { return "過不足税額一覧表"; }
        }

        /// <summary>
        /// テスト印刷の可否。
        /// </summary>
        public bool CanTestPrint
        {
            // Along with the three flags below, this turns off test print, My Number printing, My
            // Number ignore printing and splitting employees across jobs for this form.
            get { return false; }
        }

        /// <summary>
        /// マイナンバー印刷の可否。
        /// </summary>
        public bool CanPrintMynumber
        {
            get { return false; }
        }

        /// <summary>
        /// マイナンバー無視印刷の可否。
        /// </summary>
        public bool CanPrintIgnoreMynumber
        {
            get { return false; }
        }

        /// <summary>
        /// 印刷用紙ごとに対象従業員を分ける指定を可能とするか。
        /// </summary>
        public bool CanSeparateJobs
        {
            get { return false; }
        }

        #endregion プロパティ

        /// <summary>
        /// Nothing is resolved here; the presenter and the models are resolved again from the
        /// container on each request.
        /// </summary>
        public KafusokuZeigakuPrintForm(IUnityContainer container)
        {
            this._container = container;
        }

        /// <summary>
        /// プリントページに印刷チケットを適用します
        /// 印刷チケットを操作し各種印刷仕様を実現する。
        /// 必ずこのタイミングで処理が必要であるのは、ページ仕様が用紙サイズに依存しているため。
        /// </summary>
        /// <param name="page"></param>
        private void ApplyPrintTicket(KyuyoPrintRepeatPageEx page)
        {
            // 印刷画面用のプレゼンターを取得
            PrintViewPresenter viewPresenter = _container.Resolve<PrintViewPresenter>();

            //現在印刷設定されている印刷チケット オブジェクトを取得
            var printTicket = viewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject as System.Printing.PrintTicket;

            // 印刷チケットの状態に応じて、適用する物理的な紙サイズを決める。
            PrintPageUtility.SetPageSize(printTicket, page, PaperSize.A3Rotated);

            // 印刷チケットから用紙情報を取得し、拡比率のサイズと印刷位置をプリントページにセットする
            page.PaperStretchHeight = viewPresenter.ScaleControl.Scale;
            // Width and height take the same scale, so the page keeps its aspect ratio.
            page.PaperStretchWidth = viewPresenter.ScaleControl.Scale;
            double offsetX = viewPresenter.OffsetControl.OffsetX;
            double offsetY = viewPresenter.OffsetControl.OffsetY;
            // The offset is read from the presenter's offset control on every request, so changes
            // made on the print screen are applied to the next page that is built.
            page.PaperOffset = new Point(offsetX, offsetY);

            // ヘッダーの幅を明細と合わせる
            KyuyoPrintHeader.HeaderWidth = PrintPageUtility.GetPageMediaSize(printTicket, page.PaperSize).Width - 80;
        }

        /// <summary>
        /// プリントページにデータコンテキストをセットします。
        /// </summary>
        /// <param name="page"></param>
        private void SetDataContext(KafusokuZeigakuPrintPage page)
        {
            // 印刷フレーム側では任意の型で提供している、選択され、
            // 集計情報が設定されているモデルを取得
            KafusokuZeigakuModelCollection collection = (KafusokuZeigakuModelCollection)_container.Resolve<IModelCollectionForPrint>("過不足税額一覧#");

            // プレゼンターの取り出し
            PrintViewPresenter viewPresenter = _container.Resolve<PrintViewPresenter>();

            // ヘッダー・フッターのモデルを取得
            HeaderFooterModel headerFooterModel = this._container.Resolve<HeaderFooterModel>(ReportName);

            // 帳票1ページに対し、printModel内に「帳票モデル(IModelForPrint)」と「ページ情報」を参照する子モデル(KafusokuZeigakuModel)が作成される
            var printModel = new KafusokuZeigakuPrintModelCollection<IModelForPrint>(collection, page, viewPresenter.PageControlModel, headerFooterModel);

            // ページ数が変わったとき、Pageコントローラーの処理を初めからやりなおす必要がある
            // IEnumerableでPageControlのLoadCompletedがスタックされている間にUpdateすると不都合が生じるので、Updateよりもに必ず先行させる必要がある。
            this.InitializePageNoForChangingRecordNum(page, printModel);

            // 「帳票モデル(IModelForPrint)」のコレクション内の各アイテムに対し、親モデルの参照を適用し、プリントページに対するデータコンテキストに設定する。
            printModel.Update(collection.ModelForPrintEnum.ToList());
            // Assigned only after Update, so the page is bound to a collection that is already
            // filled.
            page.DataContext = printModel;

            // ヘッダー・フッターにヘッダー・フッターのモデルを設定
            KyuyoPrintHeader.HeaderFooterModel = headerFooterModel;
        }

        /// <summary>
        /// ページ数が変わったとき、Pageコントローラーの処理を初めからやりなおす必要があります
        /// </summary>
        private void InitializePageNoForChangingRecordNum(KafusokuZeigakuPrintPage page, KafusokuZeigakuPrintModelCollection<IModelForPrint> printModel)
        {
            // This count depends on the paper size that ApplyPrintTicket has already set on the
            // page.
            int displayableRecordNum = page.PrintPageData.GetDisplayableRecordCount();
            if (currentRecordNum != displayableRecordNum)
            {
                // Restarts the page control only when the count differs from the last one seen,
                // then remembers the new count.
                printModel.InitializePageControl();
                currentRecordNum = displayableRecordNum;
            }
        }

        #region IPrintForm メンバー

        /// <summary>
        /// 印刷プレビュー用のPrintPageを取得します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            // Because this is an iterator, none of these steps runs until the caller enumerates
            // the result, and each enumeration builds a new page.
            KafusokuZeigakuPrintPage page = new KafusokuZeigakuPrintPage();
            page.CreatesAsPreview = true;
            this.ApplyPrintTicket(page.PrintPageData);
            this.SetDataContext(page);
            yield return page.PrintPageData;
        }

        /// <summary>
        /// テスト印刷 用のPrintPageを生成します。
        /// </summary>
        /// <param name="isPreview">テスト印刷であり、かつプレビュー表示が行われるかどうかを取得・設定する。</param>
        /// <returns>印刷に使われるべきPrintPage。</returns>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            // The flag is not used, so test print gives exactly the preview page.
            return GetSourceVisualPreview();
        }

        /// <summary>
        /// 印刷用のPrintPageを取得します。
        /// </summary>
        /// <returns></returns>
        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            KafusokuZeigakuPrintPage page = new KafusokuZeigakuPrintPage();
            page.CreatesAsPreview = false;
            this.ApplyPrintTicket(page.PrintPageData);
            this.SetDataContext(page);
            // Pushes the page range chosen on the print screen to the current writer, but only for
            // real printing, not for preview.
            var viewPresenter = _container.Resolve<PrintViewPresenter>();
            // When RangeList is null, the null-conditional sets Range to null instead of throwing.
            viewPresenter.PrinterControl.CurrentWriter.OutputDeviceInfo.Range = viewPresenter.RangeControl.RangeList?.ToList();
            yield return page.PrintPageData;
        }

        /// <summary>
        /// View が表示されたときの処理
        /// </summary>
        public void OnShow()
        {
        }

        /// <summary>
        /// 印刷プレビュー画面の Closed イベント発生時の処理
        /// </summary>
        public void OnClosed()
        {
        }

        #endregion

    }
}
