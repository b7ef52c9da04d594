/*
 * Connects a group of print setting controls through their events, builds preview and print
 * documents from print pages, and moves every element on each page by the margin offsets.
 * LinkControls subscribes the controls to each other and ClearLinkControls unsubscribes the same
 * handlers. InitControls resets the preview and initialises each control that is present.
 * UpdatePreview and the preview's CreatePrintPage event rebuild the preview document from
 * SourcePrintPage. Page sets that are replaced go into a queue, and their bindings and children
 * are removed later on the dispatcher at ContextIdle priority. ExecPrint splits the pages into
 * jobs, hands lazy document factories to PrintingCore and then saves the form's config file.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.OutputDevice.PDF;
using Obtato.CommonApp.Print.OutputDevice.Xps;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls;
using KyuyoPrintOffsetControl = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.KyuyoPrintOffsetControl;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility;
using KyuyoPrintJobInfo = Obtato.Kyuyo.Nencho.Modules.PrintFrame.KyuyoPrintJobInfo;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print
{
	/// <summary>
	/// Holds the print setting controls, which callers assign through the properties, and the page
	/// set shown in the preview; the registry fields are static, so they are shared by every
	/// instance.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class KyuyoPrintSettingHandler
	{
		#region フィールド

		/// <summary>
		/// Resolves PrintViewPresenter for the page count, and IModelCollectionForPrint under the
		/// current form's ReportName.
		/// </summary>
		private readonly IUnityContainer _container;
		/// <summary>
		/// Backing field of SourcePrintPage; the setter must be used so that the old page set
		/// reaches the release queue.
		/// </summary>
		private IEnumerable<PrintPage> _sourcePrintPage;
		/// <summary>
		/// Guards _releasePageQueue, which the SourcePrintPage setter fills and CreatePrintPage()
		/// drains.
		/// </summary>
		private readonly object _releasePageQueueSyncRoot = new object();
		/// <summary>
		/// Static, so each constructor call sets it back to null for every instance.
		/// </summary>
		private static string _registryPath;
        /// <summary>
        /// Suffix that RegistryChoHyoExtData appends to _registryPath.
        /// </summary>
        private static string registryExtData = @"\ExtData";
		private static string _registryPrinter;
		/// <summary>
		/// Page sets that were replaced in SourcePrintPage and wait for their children and bindings
		/// to be removed.
		/// </summary>
		private readonly Queue<IEnumerable<PrintPage>> _releasePageQueue = new Queue<IEnumerable<PrintPage>>();

		#endregion

		#region コンストラクタ

		static KyuyoPrintSettingHandler()
		{
			//PDF変換処理ではSTAで作られたresourceを共有しているため、MTAでPDF変換処理が実行された場合に動かなくなる
			//プロセス最初のStaticConstructorで一度だけ初期化を行うことで、ToPDFが問題なく動くようになる
			PDFWriter.PDFWriterInitialize("XXXXX-XXXXX-XXXXX");
		}

		/// <summary>
		/// Creating any instance also clears the static registry path and printer name that all
		/// instances share.
		/// </summary>
		public KyuyoPrintSettingHandler(IUnityContainer container)
		{
			_container = container;
			_registryPath = null;
			_registryPrinter = null;
		}

		#endregion

		#region プロパティ

		/// <summary>
		/// 帳票設定ファイルのパスを取得する。
		/// </summary>
		public static string ConfigPath
		{
			get
			{
				// Always resolves under CommonApplicationData, so every Windows user of the
				// machine reads and writes the same PayrollPrintConfig.xml.
				return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
					   @"\Obtato\" + ConfigCommon.PayrollFolerName + @"\PayrollPrintConfig.xml";
			}
		}
		public KyuyoPrintPrinterControl PrinterControl { get; set; }
		/// <summary>
		/// The getter is private, so other code can assign the copy control but only this class can
		/// read it.
		/// </summary>
		public KyuyoPrintCopyControl CopyControl { private get; set; }
		public KyuyoPrintFormControl FormControl { get; set; }
		public KyuyoPrintPreviewControl PreviewControl { get; set; }
		public KyuyoPrintScaleControl ScaleControl { get; set; }
		/// <summary>
		/// 全体オフセットコントロールを取得する
		/// </summary>
		public KyuyoPrintOffsetControl MarginControl { get; set; }
		/// <summary>
		/// ページ選択コントロールを取得する
		/// </summary>
		public KyuyoPrintRangeControl RangeControl { get; set; }
		/// <summary>
		/// 印刷ヘッダフッタコントロール
		/// </summary>
		public KyuyoPrintHeaderFooterControl HeaderFooterControl { get; set; }
		public PrintPageControl PageControl { get; set; }
		public IKyuyoPrintTarget PrintTarget { get; set; }
		private IEnumerable<PrintPage> SourcePrintPage
		{
			get { return _sourcePrintPage; }
			// Enqueues the previous page set before storing the new one. A null old value is never
			// queued, and assigning null still queues the current set.
			set
			{
				lock (_releasePageQueueSyncRoot)
				{
					if (SourcePrintPage != null)
						_releasePageQueue.Enqueue(SourcePrintPage);
				}
				// The assignment happens outside the lock; only the queue is protected.
				_sourcePrintPage = value;
			}
		}

		#endregion

		#region 静的プロパティ

        /// <summary>
        /// レジストリパスを取得する
        /// </summary>
        public static string RegistryChohyoBase
        {
            get { return _registryPath; }
        }

		/// <summary>
		/// レジストリパスを取得する
		/// </summary>
		public static string RegistryChoHyoExtData
		{
			// C# treats a null string as empty in concatenation, so while _registryPath is null
			// this returns just the suffix.
			get { return _registryPath + registryExtData; }
		}

		/// <summary>
		/// レジストリのプリンタ名を取得する
		/// </summary>
		public static string RegistryPrinter
		{
			get { return _registryPrinter; }
		}

		#endregion

		#region メソッド

		/// <summary>
		/// Removes the handlers that LinkControls added. updateTaisho must have the same method and
		/// target as the delegate passed there, or the removal has no effect.
		/// </summary>
		public void ClearLinkControls(Action updateTaisho)
		{
			if (PrinterControl != null)
			{
				if (CopyControl != null)
				{
					PrinterControl.InitPrintCopy -= CopyControl.InitControl;
				}
				if (MarginControl != null)
				{
					PrinterControl.InitPrintMargin -= MarginControl.InitControl;
				}
				if (FormControl != null)
				{
					FormControl.UpdatePrinter -= PrinterControl.UpdatePrinterControl;
				}
				if (PreviewControl != null)
				{
					PrinterControl.UpdatePreview -= PreviewControl.UpdateControl;
				}
			}

			if (FormControl != null)
			{
				FormControl.UpdateTaisho -= updateTaisho;
			}

			if (PageControl != null)
			{
				PageControl.UpdatePreview -= PreviewControl.UpdateGrayMode;
			}

			if (PreviewControl != null)
			{
				PreviewControl.CreatePrintPage -= CreatePrintPage;
			}
			// Queues the current pages for release; they are cleaned up the next time
			// CreatePrintPage() runs.
			SourcePrintPage = null;
		}

		/// <summary>
		/// The printer control starts the copy, margin and scale initialisation and the preview
		/// refresh, and the form control pushes printer changes and target updates. The preview
		/// calls back for its document. Events are multicast, so calling this twice without
		/// ClearLinkControls subscribes every handler twice.
		/// </summary>
		public void LinkControls(Action updateTaisho)
		{
			if (PrinterControl != null)
			{
				if (CopyControl != null)
				{
					PrinterControl.InitPrintCopy += CopyControl.InitControl;
				}
				if (MarginControl != null)
				{
					PrinterControl.InitPrintMargin += MarginControl.InitControl;
				}
				if (ScaleControl != null)
				{
					PrinterControl.InitPrintScale += ScaleControl.InitControl;
				}
				if (FormControl != null)
				{
					FormControl.UpdatePrinter += PrinterControl.UpdatePrinterControl;
				}
				if (PreviewControl != null)
				{
					PrinterControl.UpdatePreview += PreviewControl.UpdateControl;
				}
			}

			if (FormControl != null)
			{
				FormControl.UpdateTaisho += updateTaisho;
			}

			if (PageControl != null)
			{
				PageControl.UpdatePreview += PreviewControl.UpdateGrayMode;
			}

			if (PreviewControl != null)
			{
				PreviewControl.CreatePrintPage += CreatePrintPage;
			}
		}

		/// <summary>
		/// コントロールを初期化する
		/// </summary>
		public void InitControls()
		{
			// Any exception is logged and swallowed, so a control that fails leaves the controls
			// after it uninitialised.
			try
			{
				//OutputDeviceInfoに保存されている全ての画面オブジェクトを消しておく。ページ設定画面を開いて出力デバイスを選択すると、カレントの出力デバイスが更新されるが、
				//OutputDeivceInfoにプレビュー画面帳票に紐づくVisual等の情報ごと書かれてしまうためページ設定各画で参照されるプレビュー画面の情報がクリアされてしまうのを防ぐ
				if (FormControl.CurrentWriter != null && FormControl.CurrentWriter.OutputDeviceInfo != null)
				{
					FormControl.CurrentWriter.OutputDeviceInfo.InternalObject = null;
				}

				//ここでシステム初期化 & 帳票リスト取得 & プレビューの初期化
				SourcePrintPage = null;

				//先にプレビューコントロールの初期化
				if (PreviewControl != null)
				{
					PreviewControl.DocumentViewer.Document = null;
				}

				//次に帳票組初期化
				if (PrintTarget != null)
				{
					// With a print target the form list is set up from its Description; without
					// one, the form currently selected is applied again.
					FormControl.InitialSetting(PrintTarget.Description);
					//これを呼び出さないと、帳票組一覧で帳票名が表示されない
					if (FormControl != null)
					{
						FormControl.InitControl();
					}
				}
				else if (FormControl != null)
				{
					FormControl.InitialSetting(FormControl.CurrentChohyo);
				}

				//正式にはページ設定画面が開かれた際に初期化が走る
				if (MarginControl != null)
				{
					MarginControl.InitControl();
				}
				if (PreviewControl != null)
				{
					PreviewControl.UpdateControl();
				}
				if (CopyControl != null)
				{
					CopyControl.InitControl();
				}
				if (PageControl != null)
				{
					PageControl.InitControl();
				}
				if (ScaleControl != null)
				{
					ScaleControl.InitControl();
				}
				if (RangeControl != null)
				{
					RangeControl.InitControls();
				}
				if (HeaderFooterControl != null)
				{
					HeaderFooterControl.InitControls();
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.Error("印刷コントロールの初期化に失敗", ex);
			}
		}

		/// <summary>
		/// Stores the new pages and asks the preview to refresh. If LinkControls has run, the
		/// document itself is built when the preview raises CreatePrintPage.
		/// </summary>
		public void UpdatePreview(IEnumerable<PrintPage> page)
		{
			SourcePrintPage = page;

			if (PreviewControl != null)
			{
				PreviewControl.UpdateControl();
			}
		}

		/// <summary>
		/// Returns null when there is no range control or no range list; otherwise it returns a
		/// copy of the list as an array.
		/// </summary>
		private int[] GetPrintRange()
		{
			if (RangeControl == null)
			{
				return null;
			}
			if (RangeControl.RangeList == null)
			{
				return null;
			}
			return RangeControl.RangeList.ToArray();
		}

		/// <summary>
		/// Builds the preview document from the current pages first, then drains the release queue.
		/// Old page sets are therefore only cleaned up after the preview has moved on to the new
		/// document.
		/// </summary>
		private void CreatePrintPage()
		{
			PreviewControl.CurrentDocument = CreatePrintPage(SourcePrintPage);

			lock (_releasePageQueueSyncRoot)
			{
				if (0 < _releasePageQueue.Count())
				{
					while (0 < _releasePageQueue.Count())
					{
						// Declared inside the loop so that each freeAction captures its own page
						// set, not the last one dequeued.
						var pageEnum = _releasePageQueue.Dequeue();
						Action freeAction = () =>
						{
							foreach (var pri in pageEnum)
							{
								pri.RemoveChildsBindings();
								pri.RemoveChildren();
							}
						};

						if (System.Windows.Threading.Dispatcher.CurrentDispatcher != null)
							System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(freeAction, System.Windows.Threading.DispatcherPriority.ContextIdle);
					}
				}
			}
		}

        /// <summary>
        /// 出力単位ページ数の最大値を取得する。
        /// </summary>
        /// <returns></returns>
        private int GetMaxPagesOnEachJob()
        {
            // When the form can separate jobs, every page becomes its own job; otherwise the job
            // size is the page count from the presenter's PageControlModel.
            if(this.PrintTarget.CurrentPrintForm.CanSeparateJobs)
            {
                return 1;
            }
            else
            { 
				var vmo = _container.Resolve<PrintViewPresenter>().PageControlModel;
				return vmo.MaxPageNo;
            }
        }

        /// <summary>
        /// 印刷対象を出力する。
        /// </summary>
        /// <param name="isTestMode"></param>
        /// <returns></returns>
        public bool ExecPrint(bool isTestMode)
        {
            //出力単位ページ数
            var pageMaxCountInJob = GetMaxPagesOnEachJob();

			// CreatePrintPages is lazy: no pages are built until PrintingCore enumerates the
			// sequence and calls each factory.
			var result = PrintingCore.ExecPrint(
				this.PrinterControl,
				this.CreatePrintPages(isTestMode, pageMaxCountInJob),
				new KyuyoPrintJobInfo
				{
					PageMaxCountInJob = pageMaxCountInJob,
					PrintRange = GetPrintRange()
				});

			//帳票設定で設定情報が更新されたら、帳票設定情報を印刷設定ファイルに保存しておく(出力ボタン、保存ボタン共通)。
			//帳票設定ファイルに書き込まれた帳票設定情報は次回プレビュー印刷時に利用される。
			if (this.PrintTarget.CurrentPrintForm != null)
			{
				// Runs whatever ExecPrint returned, so the form settings are saved even when
				// printing reports failure.
				var model = this._container.Resolve<IModelCollectionForPrint>(this.PrintTarget.CurrentPrintForm.ReportName);
				model.SavePrintConfigFile();
			}
			return result;
		}

        /// <summary>
        /// 印刷ジョブを複数に分割する。
        /// </summary>
        /// <param name="allPages">全ページ</param>
        /// <param name="pageMaxCountInJob">出力単位ページ数</param>
        /// <returns></returns>
        private IEnumerable<IEnumerable<PrintPage>> SplitPrintJob(IEnumerable<PrintPage> allPages, int pageMaxCountInJob)
        {
            // Example: five pages with a maximum of 2 give [1,2], [3,4] and [5]. A maximum of 0
            // throws DivideByZeroException at the modulo on the first page.
            int pageCount = 0;
            var jobList = new List<PrintPage>();
            foreach (var page in allPages)
            {
                jobList.Add(page);
                ++pageCount;
                if (pageCount % pageMaxCountInJob == 0)
                {
                    // Yields a copy and starts a new list, so a chunk that has been handed out is
                    // never changed afterwards.
                    yield return jobList.ToArray();
                    jobList = new List<PrintPage>();
                }
            }
            if (jobList.Count > 0)
            {
                yield return jobList.ToArray();
            }
        }

        /// <summary>
        /// Being an iterator, it writes the start log only on the first MoveNext, not on the call.
        /// It yields one factory per chunk, and each factory builds the document and applies the
        /// offsets when it is invoked.
        /// </summary>
        private IEnumerable<Func<OutputDocument>> CreatePrintPages(bool isTestMode, int pageMaxCountInJob)
        {
            Logger.Instance.Info("印刷開始");

            IEnumerable<PrintPage> sourceVisual = null;
            if (isTestMode)
            {
                // Test mode takes its pages from GetSourceVisualTest(false) instead of
                // GetSourceVisualPrint().
                sourceVisual = this.PrintTarget.CurrentPrintForm.GetSourceVisualTest(false);
            }
            else
            {
                sourceVisual = this.PrintTarget.CurrentPrintForm.GetSourceVisualPrint();
            }

            foreach (IEnumerable<PrintPage> printPage in this.SplitPrintJob(sourceVisual, pageMaxCountInJob))
            {
                yield return () => SetOffsetToDocument(CreatePrintPage(printPage));
                //印刷が終わったらPrintPageをクリアしてメモリ解放を図る(必要以上に処理が重くならないため、UIスレッドに対して処理)
                if (System.Windows.Threading.Dispatcher.CurrentDispatcher != null)
                    System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
                        {
                            printPage.ToList().ForEach(x =>
                                {
                                    x.RemoveChildsBindings();
                                    x.RemoveChildren();
                                });
                        }), System.Windows.Threading.DispatcherPriority.ContextIdle);
            }

			// Logged only after the consumer has enumerated every chunk.
			Logger.Instance.Info("PrintPage生成完了");
		}

		/// <summary>
		/// ページごとにオフセットを適用したドキュメントを作成する
		/// </summary>
		private IEnumerable<OutputDocument> CreatePrintPages(IEnumerable<PrintPage> sourceVisual)
		{
			// Builds one document per page and applies the offsets before yielding it. The cleanup
			// of that page is scheduled only when the next document is requested.
			foreach (var pri in sourceVisual)
			{
				PrintPage[] printPage = { pri };

				var document = CreatePrintPage(printPage);
				SetOffsetToDocument(document);
				yield return document;
				//印刷が終わったらPrintPageをクリアしてメモリ解放を図る(必要以上に処理が重くならないため、UIスレッドに対して処理)
				if (System.Windows.Threading.Dispatcher.CurrentDispatcher != null)
					System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
						{
							pri.RemoveChildsBindings();
							pri.RemoveChildren();
						}), System.Windows.Threading.DispatcherPriority.ContextIdle);
			}
		}

        /// <summary>
        /// プレビュー用ドキュメント作成
        /// </summary>
        /// <returns></returns>
        private OutputDocument CreatePrintPage(IEnumerable<PrintPage> sourcePrintPage)
        {

            // Any exception is swallowed. Null is returned on failure, on null input and when no
            // document is created.
            try
            {
                if (sourcePrintPage != null)
                {
                    var reportID = FormControl.CurrentChohyo;

                    //Reportによって「#」付きの名称が使われるので、ここでカット
                    if ((reportID.IndexOf('#') > 0))
                        reportID = FormControl.CurrentChohyo.Remove(FormControl.CurrentChohyo.IndexOf('#'));
                    var document = PrinterUtility.CreateOutputDocument(sourcePrintPage, reportID);
                    if (document != null)
                    {
                        document.Invalid();//OutputDocumentからDrawingVisualを作る処理はDrawingVisual内の情報が古いことの確認を行う。キャッシュクリアを行わないと、違う画面のはずなのにSouceVisualを再利用してしまう印刷バグが発生する。
                        return document;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

		/// <summary>
		/// ドキュメントにページ設定のオフセットを適用する。
		/// </summary>
		/// <param name="document"></param>
		/// <returns></returns>
		private OutputDocument SetOffsetToDocument(OutputDocument document)
		{
			// Every child of every FixedPage gets the same Left and Top from MarginControl, which
			// replaces any position it had before; pages whose visual is not a FixedPage are
			// skipped.
			for (int i = 0; i < document.MaxPageNo; ++i)
			{
				var page = document.GetPaginatorSource().DocumentPaginator.GetPage(i).Visual as FixedPage;
				if (page == null)
				{
					continue;
				}
				foreach (UIElement el in page.Children)
				{
					el.SetValue(FixedPage.LeftProperty, MarginControl.OffsetX);
					el.SetValue(FixedPage.TopProperty, MarginControl.OffsetY);
				}
			}
			return document;
		}

		#endregion

	}

	/// <summary>
	/// Holds a raw window handle in a settable property, so it can be passed wherever
	/// System.Windows.Forms.IWin32Window is expected.
	/// </summary>
	internal class Win32Window : System.Windows.Forms.IWin32Window
	{
		public IntPtr Handle { get; set; }
	}
}
