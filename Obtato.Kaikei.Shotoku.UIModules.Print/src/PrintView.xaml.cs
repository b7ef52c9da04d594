/*
 * Builds and drives the income tax module's print screen, which has a settings panel on the left
 * and a page preview beside it. The constructor upgrades Print.xml and creates a PrintFormControl
 * whose IPrintControlContext is shared by every other print control. It registers those controls
 * with one PrintSettingHandler and subscribes this view's callbacks to the handler and to the
 * preview. When the form or the print targets change, the handler calls UpdateTaisho, and
 * CreateSourceVisual supplies the checked pages to the preview. The real estate and income
 * breakdown setting panels appear only when the current print target supports them, and their
 * edits are written back to the target and the preview through OnChangeKoyuSettei. Printing all
 * pages or only the current page records operation log IDs and a user log entry, and shows a
 * warning when a personal number was printed.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Interop;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Xml.Linq;
    using Dialogs.ProgressDialog;
    using Interface;
    using log4net;
    using Library.ToolKit;
    using Models.Fudosan;
    using Models.ShinkokushoBModel;
    using Properties;
    using View;
    using Obtato.CommonApp.Print;
    using Obtato.CommonApp.Print.Window;
    using System.Windows;
    using Logger;
    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using Obtato.CommonApp.Print.OutputDevice.Xps;
    using Obtato.CommonApp.Print.OutputDevice.PDF;
    using Obtato.Kaikei.Shotoku.Library;
    using Microsoft.Practices.Composite.Presentation.Events;
    using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

    /// <summary>
    /// PrintView.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintView : UserControl, IPrintView
    {
        #region フィールド

        /// <summary>
        /// 印刷ハンドラです。
        /// </summary>
        private PrintSettingHandler _handler;

        /// <summary>
        /// プレゼンターです。<br />
        /// </summary>
        private View.PrintViewPresenter _presenter;

        /// <summary>
        /// 一覧表の設定のコントロールです。
        /// </summary>
        private FudosanSetteiControl _ichiranControl;

        /// <summary>
        /// 内訳書の設定のコントロールです。
        /// </summary>
        private FudosanSetteiControl _uchiwakeControl;

        /// <summary>
        /// 所得税の内訳書の設定のコントロールです。
        /// </summary>
        private ShotokuUchiwakeSetteiControl _shotokuUchiwakeControl;

        /// <summary>
        /// 印刷設定項目のコントロールです。
        /// </summary>
        private InsatsuSetteiControl _insatsuSetteiControl;

        /// <summary>
        /// 一覧表の設定です。
        /// </summary>
        private FudosanPrintSetting _ichiranSetting = null;

        /// <summary>
        /// 内訳書の設定です。
        /// </summary>
        private FudosanPrintSetting _uchiwakeSetting = null;

        /// <summary>
        /// 所得税の内訳書の設定です。
        /// </summary>
        private ShotokuUchiwakePrintSetting _shotokuUchiwakeSetting = null;

        /// <summary>
        /// XMLファイルパスです。
        /// </summary>
        private string _XMLFilePath;

        /// <summary>
        /// プレビューコントロールです。
        /// </summary>
        internal PrintPreviewControl PreviewControl;

        /// <summary>
        /// メッセージタイトル
        /// </summary>
        private string _msgTitle;

        /// <summary>
        /// ログ
        /// </summary>
        private static readonly ILog log = Obtato.Kaikei.Logger.Logger.GetLogger();

        #endregion

        #region プロパティ

        /// <summary>
        /// プレゼンターを取得します。
        /// </summary>
        public View.PrintViewPresenter Presenter
        {
            get
            {
                // Null when the parameterless constructor is used on its own; only the
                // presenter-taking constructor assigns it.
                return this._presenter;
            }
        }

        #endregion

        #region コンストラクタ


        /// <summary>
        /// <see cref="PrintView"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        static PrintView()
        {
            //PDF関連の初期化
            PDFWriter.PDFWriterInitialize("PDF-WRITER-USER-ID");
        }

        /// <summary>
        /// <see cref="PrintView"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        public PrintView()
        {
            // Must run first, because the rest of construction uses PreviewScreenGrid,
            // PreviewBorder and SetteiStackPanel from the XAML.
            this.InitializeComponent();
            // A Nendo of 0 is treated as no year being set, so the message box title then leaves
            // out the bracketed year part.
            if (Obtato.Kaikei.Shotoku.Library.Environment.Nendo != 0)
            {
                this._msgTitle = string.Format("所得税確定申告モジュール（{0}年分）", Library.Environment.WarekiNendoString);
            }
            else
            {
                this._msgTitle = "所得税確定申告モジュール";
            }
        }

        /// <summary>
        /// <see cref="PrintView"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="presenter">プレゼンター</param>
        public PrintView(PrintViewPresenter presenter)
            : this()
        {
            this._presenter = presenter;

            // The presenter's OnViewLoaded handler runs each time WPF raises Loaded for this
            // control.
            this.Loaded += new RoutedEventHandler(presenter.OnViewLoaded);

            if (null == this._handler)
            {
                // One handler per view; every print control below and the presenter share this
                // same instance.
                this._handler = new PrintSettingHandler();
            }

            string application_data_folder = Library.Environment.ApplicationDataFolder();

            // Print.xml holds the saved user settings and PrintDefault.xml the defaults, both in
            // the application data folder.
            string path_xml = Path.Combine(application_data_folder, "Print.xml");
            string path_xml_default = Path.Combine(application_data_folder, "PrintDefault.xml");
            this._XMLFilePath = path_xml;
            // Runs before PrintFormControl reads Print.xml, so old form names are already
            // rewritten to their current names when the form list loads.
            ConvertConfigurationFile(path_xml);

            // The form control owns the IPrintControlContext from which the preview, printer,
            // target, margin, copy and setting controls are all built, so it has to be created
            // first.
            PrintFormControl form = new PrintFormControl(null, path_xml, path_xml_default, PrintControlBase.ControlStyleMode.KaikeiShinkoku);
            IPrintControlContext context = form.PrintContext;

            // DialogTitle is a static property of PrintControlBase, so this title applies to the
            // dialogs of every print control, not just this view's.
            PrintControlBase.DialogTitle = "所得税確定申告モジュール";

            // Fixes the settings column to 325 units wide. The preview takes the other column.
            this.PreviewScreenGrid.ColumnDefinitions[0].Width = new GridLength(325);

            this.PreviewControl = new PrintPreviewControl(context);
            this.PreviewBorder.Child = this.PreviewControl;

            PrintPrinterControl printer = new PrintPrinterControl(context);

            PrintTaishoControl target = new PrintTaishoControl(context);
            // Sets the target list inside the target control to a height of 182 units.
            target.InnerListHeight = 182;

            PrintOffsetControl margin = new PrintOffsetControl(context);
            PrintCopyControl copy = new PrintCopyControl(context);

            // The setting control receives this view and the handler so that it can act on both
            // the print target and this view.
            this._insatsuSetteiControl = new InsatsuSetteiControl(context, this, this._handler);

            // Gives the six main controls the same spacing: 7 on the left and right, 10 above, and
            // none below.
            foreach (Control control in new Control[] { form, printer, target, margin, copy, this._insatsuSetteiControl })
            {
                control.Margin = new Thickness(7, 10, 7, 0);
            }

            // The handler keeps these references so it can read the form, selections, printer,
            // margins and copies when it links the controls and prints.
            this._handler.FormControl = form;
            this._handler.PrinterControl = printer;
            this._handler.TaishoControl = target;
            this._handler.MarginControl = margin;
            this._handler.CopyControl = copy;

            // An empty Viewbox 5 high serves as a top spacer. The order of the Add calls below
            // sets the top-to-bottom order of the panel.
            this.SetteiStackPanel.Children.Add(new Viewbox { Height = 5 });

            this.SetteiStackPanel.Children.Add(form);
            this.SetteiStackPanel.Children.Add(printer);
            this.SetteiStackPanel.Children.Add(target);
            this.SetteiStackPanel.Children.Add(margin);
            this.SetteiStackPanel.Children.Add(copy);
            this.SetteiStackPanel.Children.Add(this._insatsuSetteiControl);

            // The real estate and breakdown controls are created and added, collapsed, before
            // their init methods are subscribed, so they exist whenever InitAdditionalSetting
            // fires.
            this.CreateFudosanSetting(context);
            this._handler.InitAdditionalSetting += this.InitFudosanSetting;

            this.CreateShotokuUchiwakeSetting(context);
            this._handler.InitAdditionalSetting += this.InitShotokuUchiwakeSetting;

            // Delegates run in the order they were added, so the real estate and breakdown
            // settings are set up before the setting control's Initialize runs.
            this._handler.InitAdditionalSetting += this._insatsuSetteiControl.Initialize;

            // Bottom spacer 15 high, added after the hidden setting controls so that it always
            // stays last.
            this.SetteiStackPanel.Children.Add(new Viewbox { Height = 15 });

            this._handler.PreviewControl = PreviewControl;
            // Limits preview zoom to the range 50 through 500 in the preview control's own zoom
            // units.
            this.PreviewControl.MaxZoomSize = 500;
            this.PreviewControl.MinZoomSize = 50;
            // Zoom changes are passed on to the presenter.
            this.PreviewControl.ZoomSizeChangedHandler += new PrintPreviewControl.ZoomSizeChanged(this._presenter.PreviceZoomSizeChanged);
            // PageDataChanged and PrintedCurrentPage are unhooked in Dispose with the same method
            // groups.
            this.PreviewControl.PageDataChanged += new Action<int>(this.PageDataChanged);
            this.PreviewControl.PrintedCurrentPage += new Action<bool, FixedPage>(this.PrintedCurrentPage);
            
            // The presenter gets the handler only after all of the handler's controls are
            // assigned.
            this._presenter.Handler = this._handler;
            
            // The handler calls UpdateTaisho back when the linked controls change. Dispose removes
            // the same method group through ClearLinkControls.
            this._handler.LinkControls(this.UpdateTaisho);
            // The handler asks CreateSourceVisual for the pages to show or print.
            this._handler.CreateSourcePrintPage += this.CreateSourceVisual;

            //破棄メソッドの追加
            Shotoku.Library.ToolKit.Remover.List.Add(Dispose);
        }
        #endregion

        /// <summary>
        /// プレビューのページ数が変更された時、呼ばれるメソッドです。
        /// </summary>
        private void PageDataChanged(int num)
        {
            // Printing is possible only when the preview has at least one page. For example, a
            // count of 0 disables the button and 3 enables it.
            this.ExecPrintButton.IsEnabled = (0 != num);

            // Calling AllowChangeView here releases the RestrictChangeView made in UpdateTaisho
            // once the preview has new page data.
            this._insatsuSetteiControl.Update();
            this._presenter.AllowChangeView();
        }

        #region 印刷

        /// <summary>
        /// 印刷が押下された場合に、呼ばれるメソッドです。
        /// </summary>
        private void PrintButtonClick(object sender, RoutedEventArgs e)
        {
            //印刷ボタン押下後の印刷ログをユーザーログに記録するためスレッドを作成
            Dispatcher.BeginInvoke(new Action(this._handler.ExecPrint), System.Windows.Threading.DispatcherPriority.Send);

            // ExecPrint was only queued on the dispatcher above, so the scan below reads the
            // checked items before the queued print runs.
            bool bPrintedMyNumber = false;
            // Holds distinct operation log IDs, one per item that is checked and has reports.
            List<int> opeLogIds = new List<int>();
            try
            {
                var target = this._handler.PrintTarget;
                var form = this._handler.FormControl.PrintForm;

                // Only checked items of type KaikeiPrintTaishoItem count. Each one gives the log
                // ID of its first report, but every one of its reports is checked for a personal
                // number.
                foreach (PrintTaishoItem item in this._handler.TaishoControl.Items)
                {
                    if (item.IsSet && item is KaikeiPrintTaishoItem)
                    {
                        KaikeiPrintTaishoItem kaikeiItem = item as KaikeiPrintTaishoItem;
                        if (kaikeiItem.Reports.Count != 0)
                        {
                            // For example, checked items whose first reports have IDs 5, 5 and 8
                            // give the list [5, 8].
                            int opeLogId = kaikeiItem.Reports.First().OpeLogId;
                            // 操作ログIDの重複が発生する可能性がある為、重複は避ける
                            if (!opeLogIds.Exists(x => x == opeLogId))
                            {
                                opeLogIds.Add(opeLogId);
                            }
                            foreach (IReport report in kaikeiItem.Reports)
                            {
                                // The OR keeps the flag true once any report says a personal
                                // number was printed.
                                bPrintedMyNumber |= report.IsMyNumberPrinted();
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // 出力ログのためなにもしない
            }
            // 出力ログのため、プロパティで取得した個人番号出力チェックが出力された場合は出力対象となる個人番号を無条件にtrueで設定する
            // 出力ログの情報は個人番号の実材の有る帳票のみとする
            this._presenter.WriteOpeLogPrint(opeLogIds);
            // Logging still runs if the scan threw partway through. In that case it uses whatever
            // IDs and flag were collected before the exception.
            this.UserLogPrint(bPrintedMyNumber);
            if (bPrintedMyNumber)
            {
                // The warning comes only after both logs are written.
                this.ShowPrintedMyNumberMessage();//個人番号を含む場合のメッセージボックス
            }
        }

        /// <summary>
        /// FrameworkElenetの親から、<see cref="PageView"/>を取得します。<br />
        /// 見つからない場合は、nullを返します。
        /// </summary>
        /// <param name="page"><see cref="FrameworkElement"/></param>
        /// <returns>見つからない場合は、nullを返します。</returns>
        private PageView FindPageView(FrameworkElement page)
        {
            // Moves up the Parent chain one level per call. It returns the nearest PageView
            // ancestor, or null once an element with no parent is reached.
            if (null == page.Parent)
            {
                return null;
            }
            else if (page.Parent is PageView)
            {
                return (PageView)page.Parent;
            }
            return this.FindPageView((FrameworkElement)page.Parent);
        }

        /// <summary>
        /// 現在表示しているページが印刷された時、呼ばれるメソッドです。
        /// </summary>
        /// <param name="bPrinted">印刷された場合は</param>
        /// <param name="selectedPage">印刷されたページ</param>
        private void PrintedCurrentPage(bool bPrinted, FixedPage selectedPage)
        {
            // Expects page names of the form Page_N, where N is a 1-based page number. For
            // example, Page_3 gives 3.
            int page = int.Parse(selectedPage.Name.Replace("Page_", ""));

            // A page number of 0 or less writes no log and shows no warning.
            if (0 < page)
            {
                bool bPrintedMyNumber = false;

                var target = this._handler.PrintTarget;
                var form = this._handler.FormControl.PrintForm;

                var loopList = new List<KaikeiPrintTaishoItem>();
                // Adds each checked item once for every page it produces, so a 1-based page number
                // maps straight to its item. For example, item A with 2 pages and item B with 3
                // give [A, A, B, B, B], and page 4 maps to index 3, which is B.
                foreach (KaikeiPrintTaishoItem item in this._handler.TaishoControl.Items.Where(x => x.IsSet && x is KaikeiPrintTaishoItem))
                {
                    // When DynamicPageCount has a value, it is used as the page count instead of
                    // the number of entries in Pages.
                    if (item.DynamicPageCount != null)
                    {
                        for (int i = 0; i < item.DynamicPageCount; i++)
                        {
                            loopList.Add(item);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < item.Pages.Count(); i++)
                        {
                            loopList.Add(item);
                        }
                    }
                }

                // Converts the 1-based page number to the 0-based list index.
                var printTarget = loopList[page - 1];
                List<int> opeLogIds = new List<int>();
                // Only the item's first report gives both the log ID and the personal number flag.
                // Printing everything, by contrast, ORs the flag over all reports.
                if (printTarget.Reports.Count != 0)
                {
                    opeLogIds.Add(printTarget.Reports.First().OpeLogId);
                    bPrintedMyNumber = printTarget.Reports.First().IsMyNumberPrinted();
                }


                // 出力ログのため、プロパティで取得した個人番号出力チェックが出力された場合は出力対象となる個人番号を無条件にtrueで設定する
                // 出力ログの情報は個人番号の実材の有る帳票のみとする
                this._presenter.WriteOpeLogPrint(opeLogIds);
                // Shares the same logging and warning steps as the full print.
                this.UserLogPrint(bPrintedMyNumber);

                if (bPrintedMyNumber)
                {
                    this.ShowPrintedMyNumberMessage();//個人番号を含む場合のメッセージボックス
                }
            }
        }


        /// <summary>
        /// ユーザーログ表示用のメソッドです。
        /// </summary>
        /// <param name="bPrintedMyNumber"></param>
        private void UserLogPrint(bool bPrintedMyNumber)
        {
            //ユーザーログの表示に個人番号付きを表示させ
            if (bPrintedMyNumber)	//個人番号を含み
            {
                // The user log gets the resource text when a personal number was printed, and an
                // empty string otherwise.
                this._presenter.UserLogPrint(Properties.Resources.個人番号の記載あり);
            }
            else//個人番号訳へん
            {
                this._presenter.UserLogPrint(string.Empty);
            }
        }


        #endregion

        #region まえのがめん
        /// <summary>
        /// 戻るボタンが押された時、呼ばれるメソッドです。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GobackClick(object sender, RoutedEventArgs e)
        {
            // Hands navigation back to the presenter.
            this._presenter.GotoPreviousView();
        }
        #endregion


        /// <summary>
        /// 描画が更新された時、呼ばれるメソッドです。
        /// </summary>
        /// <param name="drawingContext"><see cref="DrawingContext"/></param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            // Each render pass rebuilds the page list and pushes it to the preview.
            // CreateSourceVisual returns null when no target or form is available.
            base.OnRender(drawingContext);

            // The handler receives whatever CreateSourceVisual returns, including null.
            this._handler.UpdatePreview(this.CreateSourceVisual());
        }

        #region select

        /// <summary>
        /// 印刷対象とプレビューの欄を更新します。
        /// </summary>
        internal void UpdateTaisho(Action recoverCheckBox)
        {
            // Without both a print target and a selected form, the method returns before
            // restricting view changes or touching any control.
            bool bHandlerValidator = (null != this._handler.PrintTarget);
            bool bFormControlValidator = (null != this._handler.FormControl.PrintForm);

            if (!bHandlerValidator)
            {
                return;
            }
            if (!bFormControlValidator)
            {
                return;
            }

            // Blocks view changes until PageDataChanged calls AllowChangeView.
            this._presenter.RestrictChangeView();

            // When the form control has StopUpdate set, the setting control is not reinitialised,
            // but the form is still applied to it on the next line.
            if (false == this._handler.FormControl.StopUpdate)
            {
                this._insatsuSetteiControl.Initialize();
            }
            
            this._insatsuSetteiControl.SetPrintForm();

            // The copy checkbox is disabled for any form whose name contains "OCR", for example
            // "A4/縦/OCR用".
            this._insatsuSetteiControl.HikaeCheck.IsEnabled = !this._handler.FormControl.PrintForm.Contains("OCR");

            IKaikeiPrintTarget target = (this._handler.PrintTarget as IKaikeiPrintTarget);
            // IsChecked is a nullable bool, so comparing with true turns an unset state into
            // false.
            target.Hikae = this._insatsuSetteiControl.HikaeCheck.IsChecked == true;
            
            // ShoshikiList is keyed by form name. ToList takes the items for the current form
            // once, so SetItem and the page query below work on the same list.
            var itemList = this._handler.PrintTarget.ShoshikiList[this._handler.FormControl.PrintForm].ToList();
            this._handler.TaishoControl.SetItem(itemList);

            // The caller's callback restores checkbox states after SetItem has replaced the items.
            if (recoverCheckBox != null)
            {
                recoverCheckBox();
            }


            // Collects the pages of every item that has a page list, and skips null pages. The
            // query runs when the loop below iterates it.
            var pages = itemList.Where(pagelist => pagelist.Pages != null).Select( item => item.Pages)
                .Select((IEnumerable<PrintPage> pagelist)=>pagelist.Where(page=>page!=null)).SelectMany(p => p);

            // The progress dialog, owned by the main window, stays open while pages are checked.
            // The using block disposes it on both the return path and the catch path.
            using (ProgressDialog dialog = new ProgressDialog())
            {
                try
                {
                    dialog.Owner = Application.Current.MainWindow;
                    dialog.Show();
                    
                    foreach (var page in pages)
                    {
                        // Finds the top visual above the page, which tells whether the page
                        // already sits in a Window.
                        var rootVisual = StaticVisualUtil.GetRootVisual(page);

                        //印刷対象の作成時にWindowRootの読込みを行う
                        if (((rootVisual is Window) == false) && ((page is PrintRepeatPage) == false))
                        {
                            // Each page whose root is not a Window and which is not a
                            // PrintRepeatPage is queued on the dispatcher. It is hosted briefly as
                            // the root of a child HwndSource under the main window, then that
                            // source is disposed.
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                try
                                {
                                    var helper = new WindowInteropHelper(Application.Current.MainWindow);
                                    // A zero-sized child window with the main window's handle as
                                    // parent. SizeToContent on the next lines lets it take the
                                    // page's size. Any failure is ignored, and only that one page
                                    // is skipped.
                                    using (var source = new HwndSource(0, 0, 0, 0, 0, 0, 0, "", helper.Handle, true))
                                    {
                                        source.RootVisual = rootVisual;
                                        source.SizeToContent = SizeToContent.WidthAndHeight;
                                    }
                                }
                                catch
                                {

                                }
                            }));
                        }
                    }
                    
                    // The dialog closes before the queued hosting work runs, and reactivating the
                    // main window is queued after that work.
                    dialog.Close();
                    Dispatcher.BeginInvoke(new Func<bool>(Application.Current.MainWindow.Activate));
                    return;
                }
                catch
                {
                    // 印刷ライブラリでBindingが失敗することがあるので保護しておく
                }
            }

        }

        /// <summary>
        /// 印刷対象とプレビューの欄を更新します。
        /// </summary>
        internal void UpdateTaisho()
        {
            // This overload also publishes PrintFormatChangedEvent with the current form name. The
            // overload that takes a callback does not publish it.
            this.UpdateTaisho(null);
            this._presenter.EventAggregator.GetEvent<PrintFormatChangedEvent>().Publish(this._handler.FormControl.PrintForm);
        }

        /// <summary>
        /// 控用印刷にした時、印刷様式リストを隠します。
        /// </summary>
        /// <param name="handler"><see cref="PrintSettingHandler"/></param>
        internal void HideCover(PrintSettingHandler handler)
        {
            // Passes false and the handler to the setting control's method that hides the filing
            // wording.
            this._insatsuSetteiControl.控用印刷_提出用文言を隠す(false, handler);
        }

        /// <summary>
        /// 印刷ソースの作成を行います。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<PrintPage> CreateSourceVisual()
        {
            // Returns null when there is no target, no selected form or no selection list, and
            // also when building the list throws. Failures are logged.
            if (null != this._handler.PrintTarget)
            {
                // OnChangeKoyuSettei already holds this lock when it calls here. Monitor locks are
                // re-entrant on the same thread, so that nested entry does not block.
                lock (this._handler.PrintTarget)
                {
                    try
                    {
                        if ((null != this._handler.FormControl.PrintForm) && (null != this._handler.TaishoControl.Selections))
                        {
                            // Stores the current check states on the target before its pages are
                            // read.
                            this._handler.PrintTarget.UpdateSelection(
                                 this._handler.FormControl.PrintForm,
                                 this._handler.TaishoControl.Selections);

                            // Pairs each selection flag with the item at the same position, drops
                            // unchecked items, then flattens their non-null pages. For example,
                            // flags [true, false, true] over items A, B and C give the pages of A
                            // and C.
                            var itemList = StaticVisualUtil.Zip(this._handler.TaishoControl.Selections, this._handler.PrintTarget.ShoshikiList[this._handler.FormControl.PrintForm], delegate(bool flg, PrintTaishoItem item)
                                {
                                    if (!flg)
                                    {
                                        return null;
                                    }
                                    return item.Pages;
                                }).Where(pagelist=>pagelist!=null).SelectMany(pagelist => pagelist.Where(page=> page!=null));

                            return itemList;
                        }
                    }
                    catch (Exception e)
                    {
                        log.Error("印刷対象の構築に失敗しました。", e);
                    }
                }
            }
            return null;
        }
        #endregion

        #region 補助
        /// <summary>
        /// 個別設定が変更された時、呼ばれるメソッドです。
        /// </summary>
        private void OnChangeKoyuSettei()
        {
            // A target may implement both interfaces. Both branches can then run, and each one
            // refreshes the preview.
            IFudosanPrintTarget fudosanTarget = this._handler.PrintTarget as IFudosanPrintTarget;
            IShotokuUchiwakePrintTarget shotokuUchiwake = this._handler.PrintTarget as IShotokuUchiwakePrintTarget;

            if (fudosanTarget != null && fudosanTarget.IsFudosan)
            {
                lock (fudosanTarget)
                {
                    // Both the list setting and the breakdown setting are applied before the
                    // preview is rebuilt from the updated target.
                    fudosanTarget.UpdateSetting(this._ichiranSetting);
                    fudosanTarget.UpdateSetting(this._uchiwakeSetting);
                    this._handler.UpdatePreview(this.CreateSourceVisual());
                }
            }
            // Only the income breakdown branch also refreshes the setting control.
            if (shotokuUchiwake != null && shotokuUchiwake.IsShotokuUchiwake)
            {
                lock (shotokuUchiwake)
                {
                    shotokuUchiwake.UpdateSetting(this._shotokuUchiwakeSetting);
                    this._handler.UpdatePreview(this.CreateSourceVisual());
                }

                this._insatsuSetteiControl.Update();
            }
        }

        /// <summary>
        /// 不動産の設定を作成します。
        /// </summary>
        /// <param name="context"></param>
        private void CreateFudosanSetting(IPrintControlContext context)
        {
            // The breakdown control is added before the list control, so it appears above it. Both
            // start collapsed until InitFudosanSetting shows them.
            this._uchiwakeControl = new FudosanSetteiControl(context);
            this._uchiwakeControl.Visibility = Visibility.Collapsed;
            this._uchiwakeControl.Margin = new Thickness(7, 10, 7, 0);

            this.SetteiStackPanel.Children.Add(this._uchiwakeControl);

            // Every setting control raises SettingChanged into OnChangeKoyuSettei. Dispose removes
            // these handlers.
            this._uchiwakeControl.SettingChanged += this.OnChangeKoyuSettei;

            this._ichiranControl = new FudosanSetteiControl(context);
            this._ichiranControl.Visibility = Visibility.Collapsed;

            this.SetteiStackPanel.Children.Add(this._ichiranControl);

            this._ichiranControl.SettingChanged += this.OnChangeKoyuSettei;

            this._ichiranControl.Margin = new Thickness(7, 10, 7, 0);
        }

        /// <summary>
        /// 所得税の設定を作成します。
        /// </summary>
        /// <param name="context"></param>
        private void CreateShotokuUchiwakeSetting(IPrintControlContext context)
        {
            // Follows the same pattern as the real estate controls: collapsed, spaced, and wired
            // to OnChangeKoyuSettei.
            this._shotokuUchiwakeControl = new ShotokuUchiwakeSetteiControl(context);
            this._shotokuUchiwakeControl.Visibility = Visibility.Collapsed;
            this._shotokuUchiwakeControl.Margin = new Thickness(7, 10, 7, 0);

            this.SetteiStackPanel.Children.Add(this._shotokuUchiwakeControl);
            
            this._shotokuUchiwakeControl.SettingChanged += this.OnChangeKoyuSettei;
        }

        /// <summary>
        /// 不動産の設定を初期化します。
        /// </summary>
        private void InitFudosanSetting()
        {
            // For a real estate target, this builds fresh settings, loads saved values by report
            // name, fills the controls and applies them to the target. For any other target, it
            // resets the controls with null and hides them.
            IFudosanPrintTarget fudosanTarget = this._handler.PrintTarget as IFudosanPrintTarget;
            if (fudosanTarget != null && fudosanTarget.IsFudosan)
            {
                this._ichiranSetting = new FudosanPrintSetting();
                this._ichiranSetting.ChohyoType = ChohyoType.ichiran;
                // This name is the key InitSetting looks up in Print.xml, and also the fallback
                // title.
                this._ichiranSetting.Chohyomei = "不動産一覧表";
                this._ichiranControl.Visibility = Visibility.Visible;
                this.InitSetting(ref this._ichiranSetting);

                this._ichiranControl.InitControl(this._ichiranSetting);

                this._uchiwakeSetting = new FudosanPrintSetting();
                this._uchiwakeSetting.ChohyoType = ChohyoType.uchiwake;
                this._uchiwakeSetting.Chohyomei = "不動産所得の収入の内訳";
                this._uchiwakeControl.Visibility = Visibility.Visible;
                this.InitSetting(ref this._uchiwakeSetting);

                this._uchiwakeControl.InitControl(this._uchiwakeSetting);
                // Applies the newly loaded settings to the target and refreshes the preview.
                this.OnChangeKoyuSettei();
            }
            else
            {
                this._ichiranControl.InitControl(null);
                this._ichiranControl.Visibility = Visibility.Collapsed;

                this._uchiwakeControl.InitControl(null);
                this._uchiwakeControl.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 所得税の設定を初期化します。
        /// </summary>
        private void InitShotokuUchiwakeSetting()
        {
            // These settings always start from a new default object. Nothing is read from
            // Print.xml for them.
            IShotokuUchiwakePrintTarget shotokuUchiwake = this._handler.PrintTarget as IShotokuUchiwakePrintTarget;
            if (shotokuUchiwake != null && shotokuUchiwake.IsShotokuUchiwake)
            {
                this._shotokuUchiwakeSetting = new ShotokuUchiwakePrintSetting();
                this._shotokuUchiwakeControl.Visibility = Visibility.Visible;
                this._shotokuUchiwakeControl.InitControl(this._shotokuUchiwakeSetting);
                
                this.OnChangeKoyuSettei();
            }
            else
            {
                this._shotokuUchiwakeControl.InitControl(null);
                this._shotokuUchiwakeControl.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 設定<see cref="FudosanPrintSetting"/>を初期化します。
        /// </summary>
        /// <param name="setting"></param>
        private void InitSetting(ref FudosanPrintSetting setting)
        {
            try
            {
                // Reads Print.xml from disk on every call.
                var doc = XDocument.Load(this._XMLFilePath);

                string chohyoName = setting.Chohyomei;

                // Takes the first 固有設定 element whose 帳票名 matches. If none matches, node is null,
                // the next line throws, and the catch falls back to the report name as the title.
                var node = doc.Descendants("固有設定")
                            .Where(settei => (string)settei.Attribute("帳票名") == chohyoName)
                            .FirstOrDefault<XElement>();

                setting.Title = (string)node.Attribute("タイトル");
                // The explicit bool, and the DateTime below, throw when an attribute is missing or
                // badly formed, so execution then goes to the catch.
                setting.IsPrintJigyousho = (bool)node.Attribute("事業所名印刷");
                // True selects sorting by ユーザーID, and false selects 個人法人ID.
                setting.SortType = (bool)node.Attribute("ソート条件") ? SortType.ユーザーID : SortType.個人法人ID;

                int intValue = 0;
                // If TryParse fails, it sets intValue to 0, so a missing or invalid value becomes
                // enum value 0.
                int.TryParse((string)node.Attribute("ページ番号形式"), out intValue);

                setting.PageNumberFormatType = (PageNumberFormatType)intValue;

                // The same variable is reused. A failed parse here also gives 0, not the page
                // format value read above.
                int.TryParse((string)node.Attribute("処理日付形式"), out intValue);
                setting.ShoribiType = (ShoribiType)intValue;

                setting.Shoribi = (DateTime)node.Attribute("処理日付");
            }
            catch
            {
                // Values assigned before the failure are kept, and only Title is reset. For
                // example, if only 処理日付 is missing, the print flag, sort and formats stay loaded
                // while Title becomes the report name.
                setting.Title = setting.Chohyomei;
            }
        }


        #endregion

        #region Dispose

        /// <summary>
        /// 破棄処理を行います。
        /// </summary>
        public void Dispose()
        {
            // A new delegate for the same target and method compares equal, so this removes the
            // handler added in the constructor.
            this.PreviewControl.ZoomSizeChangedHandler -= new PrintPreviewControl.ZoomSizeChanged(this._presenter.PreviceZoomSizeChanged);
            this.PreviewControl.PageDataChanged -= this.PageDataChanged;
            this.PreviewControl.PrintedCurrentPage -= this.PrintedCurrentPage;
            this._handler.CreateSourcePrintPage -= this.CreateSourceVisual;

            this._ichiranControl.SettingChanged -= this.OnChangeKoyuSettei;
            this._uchiwakeControl.SettingChanged -= this.OnChangeKoyuSettei;
            this._shotokuUchiwakeControl.SettingChanged -= this.OnChangeKoyuSettei;

            // Passes the same method group that LinkControls received.
            this._handler.ClearLinkControls(this.UpdateTaisho);
            // Shuts down the print engine.
            PrinterUtility.ShutDownPrintEngine();
            // The handler's target is cleared before the handler reference itself is dropped.
            this._handler.PrintTarget = null;

            // Setting Content to null detaches the XAML content from this control.
            Content = null;
            this._handler = null;
            this._presenter = null;
            this._ichiranControl = null;
            this._uchiwakeControl = null;
            this._shotokuUchiwakeControl = null;
            this._ichiranSetting = null;
            this._uchiwakeSetting = null;
            this._insatsuSetteiControl = null;

            // Removes the bindings on this control and its descendants, then its children.
            VisualUtility.RemoveChildsBindings<DependencyObject>(this);
            VisualUtility.RemoveChildren(this);

        }


        #endregion

        /// <summary>
        /// XMLファイルを変換します。
        /// </summary>
        /// <param name="path"></param>
        private void ConvertConfigurationFile(string path)
        {
            // Rewrites the form names in the saved settings to their current spellings and marks
            // the document as version 2. A missing file is replaced by an empty version 2
            // document.
            XDocument document = null;
            if (File.Exists(path))
            {
                try
                {
                    document = XDocument.Load(path);

                    // A missing 印刷設定 root makes this line throw. The catch then returns without
                    // saving anything.
                    var verAttr = document.Element("印刷設定").Attribute("ver");
                    //所得税と法人税で帳票名が変更があるので変換
                    if (verAttr != null && verAttr.Value == "2")
                    {
                        // Already converted, so the method returns without writing the file.
                        return;
                    }

                    // Maps each old form name to its current name. The keys are exact, full names.
                    Dictionary<string, string> convertDic = new Dictionary<string, string>
                    {
                        {"A4/横/モノクロ",           "A4/横/モノクロプリンター用"},
                        {"A4/横/OCR(表題の年分印刷なし)",  "A4/横/OCR用(表題の年分印刷なし)"},
                        {"A4/横/OCR(表題の年分印刷あり)",  "A4/横/OCR用(表題の年分印刷あり)"},
                        {"A4/縦/モノクロ",           "A4/縦/モノクロプリンター用"},
                        {"A4/縦/OCR",            "A4/縦/OCR用"}
                    };
                    // Leaves null attributes, and values that are not keys in the map, unchanged.
                    var convertAttr = new Action<XAttribute>(attr =>
                    {
                        if (attr != null && convertDic.ContainsKey(attr.Value))
                        {
                            attr.Value = convertDic[attr.Value];
                        }
                    });

                    // For each 帳票 element, converts both the selected form and the 書式名 of every
                    // nested 書式.
                    foreach (var element in document.Descendants("帳票"))
                    {
                        //選択書式
                        convertAttr(element.Attribute("選択書式"));
                        foreach (var selElm in element.Descendants("書式"))
                        {
                            convertAttr(selElm.Attribute("書式名"));
                        }
                    }
                    // Stamping ver 2 makes the next call return early.
                    document.Element("印刷設定").Add(new XAttribute("ver", "2"));

                }
                catch
                {
                    // Any load or conversion error leaves the file exactly as it was.
                    return;
                }

            }
            else
            {
                // A missing file gets a minimal version 2 document, so the print form control can
                // load it.
                document = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                new XElement("印刷設定", new XAttribute("ver", "2")));
            }

            if (document != null)
            {
                try
                {
                    // Save failures are ignored. The settings then stay in their previous state on
                    // disk.
                    document.Save(path);
                }
                catch
                {

                }
            }
        }
        /// <summary>
        /// 確定申告書送付票を印刷した場合のメッセージを表示処理
        /// </summary>
        private void ShowPrintedMyNumberMessage()
        {
            // Shows resource text MSG_G008 with the module title, an exclamation icon and only an
            // OK button.
            MessageBox.Show(
                Shotoku.UIModules.Print.Properties.Resources.MSG_G008, this._msgTitle, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }
    }
}
