/*
 * Wires the print-settings side-panel controls to one another and turns add-in supplied PrintPage
 * visuals into OutputDocument objects for preview and printing. LinkControls subscribes control
 * events to each other and to the private CreatePrintPage handler, ClearLinkControls detaches
 * them, and InitControls resets the controls in a fixed sequence. For preview, UpdatePreview
 * stores pages in SourcePrintPage, whose setter queues the previous pages; CreatePrintPage builds
 * the document and then schedules the queued pages for unbinding at idle priority. For printing,
 * ExecPrint splits the source pages into jobs and hands PrintingCore a lazy sequence of document
 * factories, with margin offsets applied to each FixedPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;

using Microsoft.Practices.Unity;


using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.OutputDevice.PDF;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using System.Windows.Threading;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    public class KyuyoPrintSettingHandler
    {
        /// <summary>
        /// Runs once, before the type is first used, so the PDF writer is initialised before any
        /// handler builds a document.
        /// </summary>
        static KyuyoPrintSettingHandler()
        {
            //ライセンス認証のための処理
            PDFWriter.PDFWriterInitialize(@"PDF_WRITER_LICENSE_KEY");                                          
        }

        public static string ConfigPath
        {
            get
            {
                // Resolved on every read rather than cached.
                return ConfigCommon.GetPrintConfigPath();
            }
        }

        public KyuyoPrintPrinterControl PrinterControl { get; set; }
        public KyuyoPrintFormControlBase FormControl { get; set; }
        public KyuyoPrintPreviewControl PreviewControl { get; set; }
        public KyuyoPrintScaleControl ScaleControl { get; set; }
        public KyuyoPrintOffsetControl MarginControl { get; set; }
        public PrintPageControl PageControl { get; set; }
        /// <summary>
        /// ExecPrint and the job-splitting code dereference PrintTarget.CurrentPrintForm, so this
        /// must be set before printing.
        /// </summary>
        public IKyuyoPrintTarget PrintTarget { get; set; }

        public KyuyoPrintGenericControl GenericControl { get; set; }
        public KyuyoPrintHeaderFooterControl HeaderFooterControl { get; set; }

        public KyuyoPrintRangeControl PrintRangeControl { get; set; }

        /// <summary>
        /// プレビューならびに印刷の利用元のデータ
        /// </summary>
        private IEnumerable<PrintPage> _sourcePrintPage;

        /// <summary>
        /// プレビューならびに印刷の利用元のデータ
        /// </summary>
        private IEnumerable<PrintPage> SourcePrintPage
        {
            get
            {
                return _sourcePrintPage;
            }
            // Replacing the pages queues the old non-null set under the lock; those visuals are
            // not unbound here but when CreatePrintPage next runs and drains the queue. Assigning
            // null also queues the previous set.
            set
            {
                lock (_releasePageQueueSyncRoot)
                {
                    if (SourcePrintPage != null)
                    {
                        _releasePageQueue.Enqueue(SourcePrintPage);
                    }
                }
                _sourcePrintPage = value;
            }
        }

        /// <summary>
        /// Guards _releasePageQueue, which the SourcePrintPage setter fills and CreatePrintPage
        /// drains.
        /// </summary>
        private object _releasePageQueueSyncRoot = new object();
        private Queue<IEnumerable<PrintPage>> _releasePageQueue = new Queue<IEnumerable<PrintPage>>();

        public KyuyoPrintSettingHandler(IUnityContainer container)
        {
            // The container is used later to resolve the presenter, the model collection by report
            // name and the employee print models.
            _container = container;
        }

        /// <summary>
        /// プレビューならびに印刷の利用元のデータの表示状況を初期化します
        /// </summary>
        public void ClearLinkControls(Action updateTaisho)
        {
            //各項目間のコントロールの関連付けの解除処理

            if (null != PrinterControl)
            {
                //プリンタが更新されたら余白変更コントロールを更新
                if (null != MarginControl)
                {
                    PrinterControl.InitPrintMargin -= MarginControl.InitControl;
                }

                //帳票変更イベントの適用
                if (null != FormControl)
                {
                    FormControl.UpdatePrinter -= PrinterControl.UpdatePrinterControl;
                }

                //プリンタが更新されたら帳票プレビューを更新
                if (null != PreviewControl)
                {

                    PrinterControl.UpdatePreview -= PreviewControl.UpdateControl;
                }

            }

            //対象選択が更新されたら帳票プレビューを更新
            if (FormControl != null)
            {
                // Removal only works for a delegate equal to the one given to LinkControls, so
                // callers must pass the same updateTaisho.
                FormControl.UpdateTaisho -= updateTaisho;
            }

            //白黒モード変更を適用                   
            if (null != PageControl)
            {
                PageControl.UpdatePreview -= PreviewControl.UpdateGrayMode;
            }

            if (PreviewControl != null)
            {
                PreviewControl.CreatePrintPage -= CreatePrintPage;
            }
            // Queues the current pages for release; they are unbound only when a later
            // CreatePrintPage drains the queue.
            SourcePrintPage = null;
        }

        private IUnityContainer _container;


        /// <summary>
        /// 左メニューのコントロール間のイベントのやりくり処理
        /// </summary>
        public void LinkControls(Action updateTaisho)
        {
            //各項目間のコントロールの関連付け
            if (null != PrinterControl)
            {
                //プリンタが更新されたら余白変更コントロールを更新
                if (null != MarginControl)
                {
                    // Subscriptions use +=, so calling LinkControls twice without
                    // ClearLinkControls in between attaches each handler twice and it runs twice
                    // per event.
                    PrinterControl.InitPrintMargin += MarginControl.InitControl;
                }

                //プリンタが更新されたら倍率変更コントロールを更新
                if (null != ScaleControl)
                {
                    PrinterControl.InitPrintScale += ScaleControl.InitControl;
                }


                //帳票変更イベントの適用
                if (null != FormControl)
                {
                    FormControl.UpdatePrinter += PrinterControl.UpdatePrinterControl;
                }

                //プリンタが更新されたら帳票プレビューを更新
                if (null != PreviewControl)
                {

                    PrinterControl.UpdatePreview += PreviewControl.UpdateControl;
                }

            }

            //対象選択が更新されたら帳票プレビューを更新
            if (FormControl != null)
            {
                FormControl.UpdateTaisho += updateTaisho;
            }

            //白黒モード変更を適用                   
            if (null != PageControl)
            {
                PageControl.UpdatePreview += PreviewControl.UpdateGrayMode;
            }


            if (PreviewControl != null)
            {
                // Preview page requests come back here: the handler builds the preview document
                // from SourcePrintPage.
                PreviewControl.CreatePrintPage += CreatePrintPage;
            }
        }

        /// <summary>
        /// メニュー別の各コントロールの初期化処理
        /// </summary>
        public void InitControls(bool isLimited)
        {

            try
            {
                //念のため初期化しておく
                if (FormControl.CurrentWriter != null && FormControl.CurrentWriter.OutputDeviceInfo != null)
                {
                    FormControl.CurrentWriter.OutputDeviceInfo.InternalObject = null;
                }

                //プレビュー元のページを初期化しておく
                SourcePrintPage = null;
                if (PreviewControl != null)
                {
                    PreviewControl.DocumentViewer.Document = null;
                }

                //対象追加設定から初期化する場合帳票データバインダーを再利用する
                if (PrintTarget != null)
                {
                    // With a print target, the form is reinitialised from the target's description
                    // and isLimited is passed on; without one, only the current form name is
                    // reapplied and FormControl.InitControl is not called.
                    if (FormControl != null)
                    {
                        FormControl.InitialSetting(PrintTarget.Description);

                        FormControl.InitControl(isLimited);
                    }
                }
                else
                {
                    //対象追加設定以外
                    if (FormControl != null)
                    {                        
                        FormControl.InitialSetting(FormControl.CurrentChohyo);
                    }
                }
                if (MarginControl != null)
                {
                    MarginControl.InitControl();
                }
                if (PreviewControl != null)
                {
                    // SourcePrintPage is null here, so if the preview requests a page through
                    // CreatePrintPage, the document it receives is null.
                    PreviewControl.UpdateControl();
                }
                if (PageControl != null)
                {
                    PageControl.InitControl();
                }
                if (ScaleControl != null)
                {
                    ScaleControl.InitControl();
                }
                if (GenericControl != null)
                {
                    GenericControl.InitializeControl(isLimited);
                }

                if (HeaderFooterControl != null)
                {
                    HeaderFooterControl.InitControls();
                }
                if (PrintRangeControl != null)
                {
                    PrintRangeControl.InitControls();
                }
            }
            catch
            {
                // Rethrows unchanged with its stack trace; controls later in the sequence are left
                // uninitialised.
                throw;
            }
        }

        public void UpdatePreview(IEnumerable<PrintPage> page)
        {
            // The setter queues the previously shown pages for release before the new set replaces
            // them.
            SourcePrintPage = page;
            if(PreviewControl != null)
            {            
                PreviewControl.UpdateControl();
            }

        }

        private void CreatePrintPage()
        {
            // The document is built from the current pages before the queue of replaced pages is
            // drained.
            PreviewControl.CurrentDocument = CreatePrintPage(SourcePrintPage);
            lock (_releasePageQueueSyncRoot)
            {
                if (0 < _releasePageQueue.Count())
                {
                    while (0 < _releasePageQueue.Count())
                    {
                        // Each dequeued set is captured by its own lambda because pageEnum is
                        // declared inside the loop.
                        IEnumerable<PrintPage> pageEnum = _releasePageQueue.Dequeue();

                        Action releaseAction = () =>
                        {
                            foreach (PrintPage release in pageEnum)
                            {
                                VisualUtility.RemoveChildsBindings<DependencyObject>(release);
                                VisualUtility.RemoveChildren(release);
                            }
                        };

                        if (Dispatcher.CurrentDispatcher != null)
                        {
                            // ContextIdle defers the unbinding until the dispatcher has finished
                            // higher-priority work such as input, layout and rendering of the new
                            // preview.
                            Dispatcher.CurrentDispatcher.BeginInvoke(releaseAction, DispatcherPriority.ContextIdle, null);
                        }
                    }
                }
            }
        }

        //印刷範囲の取得
        private int[] GetPrintRange()
        {
            // A null result is passed to PrintingCore as PrintRange when there is no range control
            // or no range list.
            if (PrintRangeControl == null)
            {
                return null;
            }
            if (PrintRangeControl.RangeList == null)
            {
                return null;
            }
            return PrintRangeControl.RangeList.ToArray <int>();
        }

        private int GetMaxPagesOnEachJob()
        {
            // Separable forms get one page per job; otherwise the whole page count forms one job.
            // Example: CanSeparateJobs false and MaxPageNo 12 put all 12 pages in a single
            // OutputDocument.
            if (PrintTarget.CurrentPrintForm.CanSeparateJobs)
            {
                return 1;
            }
            else
            {
                //改ページがない場合(=個人別給与一覧の場合)→1ジョブの全ページ数を1つのOutputDocumentにする
                return _container.Resolve<PrintViewPresenter>().PageControlModel.MaxPageNo;
            }
        }

        public bool ExecPrint(bool isTestMode)
        {
            // ジョブあたりの最大ページ数を算出する
            // 改ページがある場合→1
            // 改ページがない場合(=個人別給与一覧の場合)→1ジョブの全ページ数を1つのOutputDocumentにする
            int pageMaxCountInJob = GetMaxPagesOnEachJob();
            // CreatePrintPages is an iterator, so no page is built until PrintingCore enumerates
            // the sequence and invokes each factory.
            bool result = PrintingCore.ExecPrint(this.PrinterControl,
                                                CreatePrintPages(isTestMode, pageMaxCountInJob),
                                                new KyuyoPrintJobInfo() { PageMaxCountInJob = pageMaxCountInJob, PrintRange = GetPrintRange(), EmployeeModelForPrintEnum = _container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>() });

            if (PrintTarget.CurrentPrintForm != null)
            {
                // Saved after printing whether or not it succeeded, through the model collection
                // registered under the form's report name.
                _container.Resolve<IModelCollectionForPrint>(this.PrintTarget.CurrentPrintForm.ReportName).SavePrintConfigFile();
            }
            return result;
        }


        /// <summary>
        /// 印刷ページを分割する。
        /// </summary>
        /// <param name="allPages">全ページの情報</param>
        /// <param name="pageMaxCountInJob">ジョブあたりの最大ページ数</param>
        private IEnumerable<IEnumerable<PrintPage>> SplitPrintJob(IEnumerable<PrintPage> allPages, int pageMaxCountInJob)
        {
            // pageMaxCountInJob must be at least 1 because it is the modulo divisor. Example with
            // 5 pages and a maximum of 2: jobs [1,2] and [3,4] inside the loop, then the trailing
            // [5] after it.
            var printPage = new List<PrintPage>();
            int pageCount = 0;
            foreach (var page in allPages)
            {
                printPage.Add(page);
                pageCount++;

                //設定した1ジョブあたりの最大ページ数に達したとき、ジョブとして分割する
                if (pageCount % pageMaxCountInJob == 0)
                {
                    //1つの印刷JOBとして返す。
                    yield return printPage.ToArray();

                    // Starts a new list so the next job does not repeat pages already yielded.
                    printPage = new List<PrintPage>();
                }

            }
            // Empty input yields no jobs at all.
            if (0 < printPage.Count)
            {
                yield return printPage.ToArray();
            }
        }

        /// <summary>
        /// 印刷ページ(addin側からのVisualのリスト)から、印刷JOBを生成して返す(テストかどうかを指定)。
        /// </summary>
        private IEnumerable<Func<OutputDocument>> CreatePrintPages(bool isTestMode, int pageMaxCountInJob)
        {
            Obtato.Kyuyo.Common.Logger.Instance.Info("印刷開始");

            //Addin先からのVisualのリストを取得
            IEnumerable<PrintPage> sourceVisual = null;
            if (isTestMode)
            {
                // Test mode asks the form for its test visuals instead of the print visuals.
                sourceVisual = this.PrintTarget.CurrentPrintForm.GetSourceVisualTest(false);
            }
            else
            {
                sourceVisual = this.PrintTarget.CurrentPrintForm.GetSourceVisualPrint();
            }


            //指定したページ数単位で対象となるPrintPageのリストを取得している
            foreach (var printPage in SplitPrintJob(sourceVisual, pageMaxCountInJob))
            {
                // The factory captures this job's page array; the document is built and offset
                // only when the consumer invokes it.
                yield return () => SetOffsetToDocument(CreatePrintPage(printPage));


                //印刷用ページを生成後、印刷対象リソースから追加プロパティを削除(プレビューと印刷が同時動作することはないという前提)
                Action releaseAction = () =>
                {
                    foreach (PrintPage page in printPage.ToList <PrintPage>())
                    {
                        VisualUtility.RemoveChildsBindings<DependencyObject>(page);
                        VisualUtility.RemoveChildren(page);
                    }
                };


                //印刷用ページを生成後、印刷対象リソースから追加プロパティを削除(プレビューと印刷が同時動作することはないという前提)
                if (Dispatcher.CurrentDispatcher != null)
                {
                    // This runs only when the consumer requests the next job or finishes
                    // enumerating, after the previous factory was yielded; ContextIdle then delays
                    // the unbinding until the dispatcher is idle.
                    Dispatcher.CurrentDispatcher.BeginInvoke(releaseAction, DispatcherPriority.ContextIdle, null);
                }
                
            }
            // Logged only when enumeration runs to completion; an abandoned enumeration never
            // reaches it.
            Obtato.Kyuyo.Common.Logger.Instance.Info("PrintPage生成完了");
        }

        private IEnumerable<OutputDocument> CreatePrintPages(IEnumerable<PrintPage> sourceVisual)
        {
            //プレビューのためにOutputDocumentを作成
            foreach (var printPage in sourceVisual)
            {
                // Yields one single-page document per source page; that page's release is queued
                // when the consumer moves to the next item.
                PrintPage[] pages = new PrintPage[] { printPage };


                //PrintPageから Xpsの Fixedpageを作成している OutputDocumentはFixedDocumentのラッパー
                OutputDocument document = CreatePrintPage(pages);
                SetOffsetToDocument(document);
                yield return document;


                //印刷用ページを生成後、印刷対象リソースから追加プロパティを削除(プレビューと印刷が同時動作することはないという前提)
                Action releaseAction = () =>
                {
                    VisualUtility.RemoveChildsBindings<DependencyObject>(printPage);
                    VisualUtility.RemoveChildren(printPage);
                };
                if (Dispatcher.CurrentDispatcher != null)
                {
                    Dispatcher.CurrentDispatcher.BeginInvoke(releaseAction, DispatcherPriority.ContextIdle, null);
                }
            }
        }


        /// <summary>
        /// 指定された出力先デバイスのVisualからPDFまたはXPSの出力物のVisualの作成
        /// </summary>
        private OutputDocument CreatePrintPage(IEnumerable<PrintPage> sourcePrintPage)
        {
            // Any failure while building the document is passed on to the caller; the method
            // returns null for a null source.
            try
            {
                if (sourcePrintPage != null)
                {
                    string chohyoName = FormControl.CurrentChohyo;
                    // Text from the first '#' onward is dropped, e.g. "Form#2" becomes "Form"; a
                    // '#' at index 0 is kept because the check requires a positive index.
                    if (FormControl.CurrentChohyo.IndexOf('#') > 0)
                    {                        
                        chohyoName = FormControl.CurrentChohyo.Remove(FormControl.CurrentChohyo.IndexOf('#'));
                    }                    
                    OutputDocument document = PrinterUtility.CreateOutputDocument(sourcePrintPage, chohyoName);
                    // A null document from PrinterUtility also falls through to the final null
                    // return.
                    if (document != null)
                    {
                        //変更を確定
                        document.Invalid();
                        return document;
                    }
                }
            }
            catch
            {
                throw;
            }
            return null;
        }


        /// <summary>
        /// プレビューならびに印刷に利用するXPSドキュメントにオフセット値を適用する
        /// </summary>
        private OutputDocument SetOffsetToDocument(OutputDocument document)
        {
            // Left and Top are set absolutely, not added, so applying offsets twice gives the same
            // result; e.g. with OffsetX 3 and OffsetY 5 every child ends at Left 3, Top 5,
            // replacing any earlier position.
            for (int pageNo = 0; pageNo < document.MaxPageNo; pageNo++)
            {
                FixedPage fixedPage = document.GetPaginatorSource().DocumentPaginator.GetPage(pageNo).Visual as FixedPage;
                if (fixedPage == null)
                {
                    // Pages whose visual is not a FixedPage are left unchanged.
                    continue;
                }
                //Visual全体にオフセットを適用
                foreach (UIElement elem in fixedPage.Children)
                {
                    elem.SetValue(FixedPage.LeftProperty, MarginControl.OffsetX);

                    elem.SetValue(FixedPage.TopProperty, MarginControl.OffsetY);
                }
            }
            return document;
        }
    }
}
