/*
 * Builds and runs a modal print screen for a report chosen by a ShowPrintFrameEvent. ShowPrintView
 * disables the main window and queues ShowPrintViewAsyncImpl through AsyncInvoker, which marshals
 * it onto the UI dispatcher. It then pumps messages until that work ends and acts on the returned
 * state. The setup builds every setting control around one shared print context and hands them to
 * a KyuyoPrintSettingHandler before showing the PrintView. Employee, test-mode, number-option and
 * grid-status events all go through UpdateConfiguration, which refreshes visibility flags, the
 * selection and the preview. _isInitializing and _printReportName are shared by nearly every
 * member; the flag suppresses those handlers while controls are being built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Common.Utilities;
using Obtato.Kyuyo.Common;

using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.PrintFileDialog;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Exceptions;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using Obtato.Kyuyo.DataContract;
using HisagoGensenChoshuboPrintOptionDialog = Obtato.Kyuyo.Nencho.Dialogs.HisagoGensenChoshuboPrintOptionDialog;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame
{
    /// <summary>
    /// 印刷ビューのプレゼンタクラスです。
    /// </summary>
    public class PrintViewPresenter : Models.IPrintPageCounter
    {
        #region プロパティ
        /// <summary>
        /// Key into the print target's ShoshikiList; CreateSourceVisual takes the pages of only the
        /// first entry stored under this key.
        /// </summary>
        public const string ShoshikiKey = "FORM";

        /// <summary>
        /// UnityContainerを取得します。
        /// </summary>
        private IUnityContainer _container;
                                
        /// <summary>
        /// Forms supplied to the constructor; each one receives OnShow at construction and after
        /// every successful setup, and OnClosed in Close, in list order.
        /// </summary>
        private List<IPrintForm> _printFormList;

        /// <summary>
        /// 初期化中かどうかのフラグを取得します。
        /// </summary>
        private bool _isInitializing;

        /// <summary>
        /// 印刷物のレポート名です
        /// </summary>
        private string _printReportName;

        /// <summary>
        /// 現在選択されている印刷物です
        /// </summary>
        public IPrintForm CurrentPrintForm 
        {
            // Matches on both the report name set by the last ShowPrintViewAsyncImpl and the form
            // name currently selected in FormControl, so Initialize must have run first; List.Find
            // yields null when nothing matches, which UpdateConfiguration checks.
            get
            {
                var formName = FormControl.PrintForm;
                return _printFormList.Find(form =>
                    {
                        return form.ReportName == _printReportName && form.FormName == formName;
                    });
            }
        }


        #region CotrolHandling

        /// <summary>
        /// 印刷物選択コントロールです
        /// </summary>
        private KyuyoPrintFormControlBase _formControl;

        /// <summary>
        /// プレビューコントロールです
        /// </summary>
        private KyuyoPrintPreviewControl _previewControl;

        /// <summary>
        /// プリンタ選択コントロールです
        /// </summary>
        private KyuyoPrintPrinterControl _printerControl;

        /// <summary>
        /// 印刷位置設定コントロールです
        /// </summary>
        private KyuyoPrintOffsetControl _offsetControl;

        /// <summary>
        /// 拡大縮小印刷設定コントロールです
        /// </summary>
        private KyuyoPrintScaleControl _scaleControl;

        /// <summary>
        /// 印刷範囲設定コントロールです
        /// </summary>
        private KyuyoPrintRangeControl _rangeControl;
        
        /// <summary>
        /// ヘッダー・フッター設定コントロールです
        /// </summary>
        private KyuyoPrintHeaderFooterControl _headerFooterControl;

        /// <summary>
        /// オプション設定コントロールです
        /// </summary>
        private KyuyoPrintGenericControl _genericControl;

        /// <summary>
        /// Reports the flag that is true from just before ViewModel.Initialize until the end of
        /// control setup in ShowPrintViewAsyncImpl.
        /// </summary>
        public bool IsInitializing
        {
            get { return _isInitializing; }
        }

        public PrintViewModel ViewModel { get; set; }

        public KyuyoPrintFormControlBase FormControl {get{ return _formControl;}}

        public KyuyoPrintPreviewControl PreviewControl 
        {
            get{ return _previewControl;}
        }

        public KyuyoPrintPrinterControl PrinterControl 
        {
            get { return _printerControl;}
        }
        
        public KyuyoPrintOffsetControl OffsetControl
        {
            get{return _offsetControl;}     
        }

        public KyuyoPrintScaleControl ScaleControl
        {
            get{return _scaleControl;}
        }

        public KyuyoPrintRangeControl RangeControl
        {
            get { return _rangeControl; }
        }

        public KyuyoPrintHeaderFooterControl HeaderFooterControl
        {
            get{ return _headerFooterControl;}
        }

        public KyuyoPrintGenericControl GenericControl
        {
            get{ return _genericControl;}
        }

        private PageControlModel _pageControlModel;
        public PageControlModel PageControlModel
        {
            get { return _pageControlModel; }
        }

        /// <summary>
        /// The `as` cast yields null when the current writer's internal object is not a
        /// PrintTicket, for example with a non-printer writer.
        /// </summary>
        public System.Printing.PrintTicket Ticket
        {
            get
            {
                return this.PrinterControl.CurrentWriter.OutputDeviceInfo.InternalObject
                    as System.Printing.PrintTicket;
            }
        }

        public List<FrameworkElement> PrintSeetingControls
        {
            get
            {
                // Rebuilds the list on every read: controls are placed in the order given by
                // SettingControlOrderList, and order-list types with no matching control are
                // skipped.
                List<FrameworkElement> retValue = new List<FrameworkElement>();

                Dictionary<Type, System.Windows.Controls.Control> controlList = CreateControlList();

                // i counts order-list entries, not added controls, so only a control whose type
                // sits at position 0 of the order list gets a zero top margin; if that first type
                // has no control, the first added one still gets a top margin of 10.
                int i = 0;
                foreach (Type type in PrintSettingViewModel.SettingControlOrderList)
                {
                    Control control;
                    if (controlList.TryGetValue(type, out control))
                    {
                        // A new brush and margin are assigned each time the property is read,
                        // overwriting whatever the control had.
                        control.Background = new SolidColorBrush(Color.FromRgb(209, 234, 214));

                        if (i != 0)
                        {
                            control.Margin = new Thickness(0, 10, 0, 0);
                        }
                        else
                        {
                            control.Margin = new Thickness(0, 0, 0, 0);
                        }
                        retValue.Add(control);
                    }
                    i++;
                }

                //倍率調整はリサイズ依存でレイアウト順と独立しているためここでもたせる
                FormControl.PrintScaleContentControl.Content = ScaleControl;

                return retValue;
            }
        }

        /// <summary>
        /// Needs Initialize to have set every control, since each is dereferenced here. FormControl
        /// is keyed by the base type of its runtime type, so an order-list entry for the parent
        /// class matches whichever subclass was resolved for the report; the other controls are
        /// keyed by their exact types.
        /// </summary>
        private Dictionary<Type, Control> CreateControlList()
        {
            return new Dictionary<Type, Control>
            {
                {FormControl.GetType().BaseType, FormControl},
                {ScaleControl.GetType(), ScaleControl},
                {PrinterControl.GetType(), PrinterControl},
                {OffsetControl.GetType(), OffsetControl},
                {RangeControl.GetType(), RangeControl},
                {HeaderFooterControl.GetType(), HeaderFooterControl},
                {GenericControl.GetType(), GenericControl}
            };
        }
        #endregion


        public KyuyoPrintSettingHandler PrintHander
        { 
            get {return this._printHandler;} 
        }

        /// <summary>
        /// 印刷ビューを取得します。
        /// </summary>
        public PrintView PrintView
        {
            get { return _printView; }
            set { _printView = value; }
        }

        /// <summary>
        /// イベントアグリゲータを取得します。
        /// </summary>
        public IEventAggregator EventAggregator
        {
            // Resolved from the container on every access rather than cached.
            get { return this._container.GetEventAggregator(); }
        }

        /// <summary>
        /// 印刷設定ビューを取得します。
        /// </summary>
        public PrintSettingView PrintSettingView { get; private set; }

        /// <summary>
        /// 帳票種類選択ビューを取得します。
        /// </summary>
        public SelectionViewBase SelectionView { get; private set; }

        /// <summary>
        /// 印刷設定モデルを取得します。
        /// </summary>
        public PrintSettingModel PrintSettingViewModel
        {
            get
            {
                // Also resolved on every access, so it reflects whatever instance the container
                // returns at that moment.
                return this._container.GetPrintSettingModel();
            }
        }

        /// <summary>
        /// プレゼンタ内部で使用する出力枚数の上限を取得します。
        /// 内部計算用なので25枚以上になることもあります
        /// </summary>
        private int _internalMaxNumOfPage = 0;
        /// <summary>
        /// プレゼンタ内部で使用する出力枚数の上限を取得します。
        /// 内部計算用なので25枚以上になることもあります
        /// </summary>
        public int InternalMaxNumberOfPage
        {
            get { return _internalMaxNumOfPage; }
            // Besides storing the value, refreshes the print-count text and execute button on the
            // view, so the view must already exist; the range control is updated only once
            // Initialize has created it, hence the null-conditional call.
            set
            {
                _internalMaxNumOfPage = value;
                _printView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();

                _rangeControl?.UpdateMaxPageNumber();
            }
        }

        /// <summary>
        /// 帳票の選択状態がEmptyかどうかを取得します。
        /// </summary>
        public bool IsNullSelectionView
        {
            // NullSelectionView stands for an empty selection; GetNumberToPrint uses the same test
            // to choose between the range-control count and the printer count.
            get { return this.SelectionView is NullSelectionView; }
        }

        /// <summary>
        /// 帳票の選択状態の変更イベントで再描画が必要かどうかを取得します。
        /// </summary>
        public bool NeedsUpdatePreviewForGridEvent
        {
            // Resolves the printer registered under the current report name on each call;
            // Initialize reads it to decide whether to subscribe to grid status changes.
            get { return this._container.Resolve<KyuyoPrinterBase>(this._printReportName).IsUpdatingGridEvent; }
        }

        /// <summary>
        /// ウェイティングダイアログを取得します。
        /// </summary>
        private WaitingDialog waitingDialog
        {
            get { return _waitingDialog; }
            // Only assigning null disposes the held dialog; assigning a new instance simply
            // replaces the reference.
            set
            {
                if (value == null && _waitingDialog != null)
                {
                    // 非同期で閉じられているダイアログを明示的にDisposeする
                    //（ダイアログは閉じたが、ダイアログ内の非同期にて印刷取得を実行中）
                    _waitingDialog.Dispose();
                }
                _waitingDialog = value;
            }
        }

        /// <summary>
        /// マイナンバー印刷使用権限
        /// </summary>
        public bool IsEnableMynumberPrint
        {
            // Queries the service for the logged-in user each time it is read.
            get { return _container.Resolve<IKyuyoService>().GetLoginUserInfo().マイナンバー取り扱い可否; }
        }

        // 給与明細書チェック対応.s
        /// <summary>
        /// 前回、ログに記録した社員ID
        /// </summary>
        public long PrevShowLogEntriedEmployeeId { get; set; }
        /// <summary>
        /// 前回、ログに記録した市町村ID
        /// </summary>
        public List<long> PrevShowLogEntriedCityId { get; set; }
        // 給与明細書チェック対応.e
        #endregion

        #region メソッド
        /// <summary>
        /// PrintViewPresenterクラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="printFormList">印刷物リストを初期化します。</param>
        /// <param name="container">UnityContainerを初期化します。</param>
        public PrintViewPresenter(List<IPrintForm> printFormList, IUnityContainer container)
        {
            // Forms get OnShow here and again at the end of each successful
            // ShowPrintViewAsyncImpl; the view model is resolved before the event subscriptions,
            // so handlers raised later always find it set.
            Logger.Instance.Info("before:PrintViewPresenter(IUnityContainer container)");
            this._printFormList = printFormList;
            _printFormList.ForEach(m => m.OnShow());
            this._container = container;
            this.ViewModel = this._container.GetPrintViewModel();

            this._container.GetEventAggregator()
                .GetEvent<Events.EmployeeSelectedEvent>()
                .Subscribe(this.EmployeeSelectedEventHandler);

            this._container.GetEventAggregator()
                .GetEvent<IsTestModeChangedEvent>()
                .Subscribe(this.IsTestPrintModeChangedEventHandler);

            this._container.GetEventAggregator()
                .GetEvent<IsPrintMynumberChangedEvent>()
                .Subscribe(this.IsPrintMynumberChangedEventHandler);

            this._container.GetEventAggregator()
                .GetEvent<IgnoreMynumberChangedEvent>()
                .Subscribe(this.IgnoreMynumberChanged);

            this._container.GetEventAggregator()
                .GetEvent<ShowPrintFrameEvent>()
                .Subscribe(this.ShowPrintView);

            // Created once per presenter; ShowPrintViewAsyncImpl resets it to page 1 on every
            // show.
            this._pageControlModel = new PageControlModel();

            Logger.Instance.Info("after :PrintViewPresenter(IUnityContainer container)");
        }

        /// <summary>
        ///  ウェイティングダイアログです。
        /// </summary>
        private WaitingDialog _waitingDialog;

        /// <summary>
        ///  即時印刷で使用する印刷処理を含んだクラスです。
        /// </summary>
        private KyuyoPrintSettingHandler _printHandler;

        private PrintView _printView;

        /// <summary>
        /// 社員変更のイベントのハンドラです。
        /// </summary>
        /// <param name="dumy">ダミーの値です。</param>
        private void EmployeeSelectedEventHandler(string dumy)
        {
            // Configuration changes raised while the controls are still being built are dropped;
            // the first UpdateConfiguration after setup happens only when a later event arrives.
            if (this._isInitializing == true)
            {
                return;
            }

            this.UpdateConfiguration();
        }

        /// <summary>
        /// テスト印刷モード変更のイベントのハンドラです。
        /// </summary>
        /// <param name="dumy">ダミーの値です。</param>
        private void IsTestPrintModeChangedEventHandler(string dumy)
        {
            if (this._isInitializing == true)
            {
                return;
            }

            this.UpdateConfiguration();
            // Unlike the employee handler, this also refreshes the print-count text and execute
            // button after the configuration update.
            this._printView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }

        /// <summary>
        /// 添付マイナンバー印刷ON／OFFイベントのハンドラです。
        /// </summary>
        /// <param name="dumy">ダミーの値です。</param>
        private void IsPrintMynumberChangedEventHandler(string dumy)
        {
            if (this._isInitializing == true)
            {
                return;
            }
            this.UpdateConfiguration();
            this._printView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }

        private void IgnoreMynumberChanged(string dummy)
        {
            if (this._isInitializing == true)
            {
                return;
            }
            UpdateConfiguration();
            this._printView.UpdateNumberToPrintTextBlockAndPrintExecuteButton();
        }

        /// <summary>
        /// 印刷ビューを表示します。
        /// 表示時のイベントのハンドラです。
        /// </summary>
        /// <param name="arg">リストビューインスタンスです。</param>
        private void ShowPrintView(ShowPrintFrameEventArg arg)
        {
            // 給与明細書チェック対応.s
            // ログ出力用の前回ログ出力条件を初期化します
            PrevShowLogEntriedEmployeeId = -1;                  // 社員IDはネガティブ値はありえない
            // Each show starts with an empty city list, so nothing recorded during an earlier show
            // carries over.
            PrevShowLogEntriedCityId = new List<long>();
            // 給与明細書チェック対応.e

            bool isClosed = false;
            // Attached to PrintView.Closing during setup; if the view is closed before ShowDialog
            // is reached, isClosed diverts to Close instead of showing it. Setting Cancel to false
            // means this handler never blocks a close.
            CancelEventHandler closingEvent = (o, e) =>
            {
                e.Cancel = false;
                isClosed = true;
            };

            // Records whether the Closing handler was attached, so the finally block detaches it
            // only in that case.
            bool isCloseEventSet = false; 
            try
            {
                // Only these three report names write a screen-display log entry; any other name
                // logs nothing here.
                if (arg.FormName == "源泉徴収簿#")
                {
                    OperationLogger.WriteDispLog(OperationLogger.DISPID_源泉徴収簿印刷画面);
                }
                else if (arg.FormName == "保険料控除申告書#")
                {
                    OperationLogger.WriteDispLog(OperationLogger.DISPID_保険料控除申告書印刷画面);
                }
                else if (arg.FormName == "基_配_所控除申告書#")
                {
                    OperationLogger.WriteDispLog(OperationLogger.DISPID_基配所控除等申告書印刷画面);
                }


                // Kept disabled for the whole setup; the finally block re-enables it on every
                // path, including the rethrow below.
                Application.Current.MainWindow.IsEnabled = false;
                var dlgRet = ShowPrintViewState.Error;
                Exception ex = null;

                // The lambda captures the locals isCloseEventSet and ex, so the out values written
                // during setup are visible here after the pump loop ends.
                Func<ShowPrintViewState> act = () =>
                    ShowPrintViewAsyncImpl(arg, out isCloseEventSet, closingEvent, out ex);


                // The named background task immediately invokes the setup synchronously on the UI
                // dispatcher, so every WPF object is created on the UI thread while this method
                // waits below.
                AsyncInvoker.Invoke("ShowPrintView", () =>
                {
                    Application.Current.Dispatcher.Invoke(
                        new Action(() =>
                        {
                            // 非同期処理にはできないので、同期させること
                            dlgRet = act();
                        }));
                }, null);

                // Pumps messages until the task named "ShowPrintView" stops running, which keeps
                // the waiting dialog responsive and means dlgRet is final once this returns.
                LocalMessageLoop.DoEvents(() => AsyncInvoker.IsRunning("ShowPrintView"));


                // NoPrinter shows the PrinterZeroException message and NoEmployee shows MSG032;
                // both call Close and return, with the finally block still running. Error rethrows
                // the captured exception wrapped in AsyncOperationException.
                if (dlgRet != ShowPrintViewState.Show)
                {
                    switch (dlgRet)
                    {
                        case ShowPrintViewState.NoPrinter:
                            MessageUtil.ShowErrorMessage(Application.Current.MainWindow,
                                                         new PrinterZeroException().Message);
                            Close();
                            return;
                        case ShowPrintViewState.NoEmployee:
                            MessageUtil.MSG032();
                            Close();
                            return;
                        default:
                            throw new AsyncOperationException(ex);
                    }
                }

                // Reached only after a successful setup; if the Closing handler already fired, the
                // dialog is skipped and the presenter is closed directly.
                if (!isClosed)
                {
                    _printView.ShowDialog();
                }
                else
                {
                    Close();
                }
            }
            finally
            {
                // Runs on every exit path: disposes the waiting dialog through the property setter
                // (covering the early returns that never closed it), returns focus to the main
                // window, and publishes PrintButtonCallBackEvent with 0.
                Application.Current.MainWindow.IsEnabled = true;
                this.waitingDialog = null;
                Application.Current.MainWindow.Activate();
                this._container.Resolve<IEventAggregator>().GetEvent<PrintButtonCallBackEvent>().Publish(0);
                if (this._printView != null && isCloseEventSet)
                {
                    this._printView.Closing -= closingEvent;
                }
            }
        }

        /// <summary>
        /// Steps run in a fixed order: the waiting dialog comes first, the writer check precedes
        /// any state change, and the report name is stored before anything resolved by that name. A
        /// NoPrinter result therefore leaves _printReportName holding the previous report.
        /// </summary>
        private ShowPrintViewState ShowPrintViewAsyncImpl(ShowPrintFrameEventArg arg, out bool isCloseEventSet, CancelEventHandler closingEvent, out Exception ex)
        {
            ex = null;
            isCloseEventSet = false;
            try
            {

            waitingDialog = new WaitingDialog();
            waitingDialog.ShowProgressDialog(null);

            PrintFileDialogBase dialog = PrintFileDialogFactory.Generate(_container, arg.FormName, this);
            // Replaces the global writer factory with one that carries this report's file dialog;
            // the writer count on the next line is taken through that new factory.
            IWriterUtil.ChangeWriterFactory(new FileDialogableWriterFactory { Dialog = dialog });
            if (IWriterUtil.GetAllWriters().Count() < 1)
                return ShowPrintViewState.NoPrinter;

            this._printReportName = arg.FormName;

            IModelCollectionForPrint printModelCollection = this._container.Resolve<IModelCollectionForPrint>(this._printReportName);
            if (printModelCollection.ExecutesStartingChecking)
            {
                // The collection's own EmployeeCount wins when it is non-null; otherwise the
                // number of passed employee models is used, with 0 for null. For example,
                // EmployeeCount null with 3 models gives 3 and setup continues, while
                // EmployeeCount 0 returns NoEmployee even when 3 models were passed.
                var employeeNumCount = printModelCollection.EmployeeCount ??
                                       (arg.PrintEmployeeModels != null ? arg.PrintEmployeeModels.Length : 0);
                if ((employeeNumCount) == default(int))
                    return ShowPrintViewState.NoEmployee;
            }

            // Set before the view model and controls are initialized so the change handlers and
            // UpdateConfiguration ignore events those steps raise; it is cleared once setup
            // finishes.
            this._isInitializing = true;

            ViewModel.EmployeeModels = arg.PrintEmployeeModels;

            // 印刷設定画面の初期化
            ViewModel.Initialize(this._printReportName);
            // The print target, the form control and the remaining collaborators are all resolved
            // by name, so each must be registered under this report name or its description.
            this.Initialize(this._container.Resolve<IKyuyoPrintTarget>(this._printReportName));

            this.PrintSettingView = this._container.Resolve<PrintSettingView>();
            this.SelectionView 
                = this._container.Resolve<SelectionViewBase>(this._printReportName);

            // 印刷ビューの初期化
            _printView = this._container.Resolve<PrintView>();
            this._printView.Closing += closingEvent;
            isCloseEventSet = true;

            this._printView.SetResetWaitCursorPrintView(true);

            // ファイル出力ダイアログの親ウィンドウに印刷ビューを設定する
            if (dialog is KyuyoPrintFileDialogBase)
            {
                (dialog as KyuyoPrintFileDialogBase).RealDialogOwnerWindow = this._printView;
            }
            
            // Every show starts the preview at page 1.
            _pageControlModel.Initialize(1);
            this._isInitializing = false;
            _printFormList.ForEach(m => m.OnShow());

            // Closed only on success; early returns and exceptions leave it open for the caller's
            // finally block to dispose through the setter.
            waitingDialog.CloseProgressDialog();

            return ShowPrintViewState.Show;
            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message, e);
                ex = e;
                return ShowPrintViewState.Error;
            }
        }

        /// <summary>
        /// Outcome of setup; ShowPrintView shows the dialog only for Show and handles the others as
        /// described there.
        /// </summary>
        private enum ShowPrintViewState
        {
            Show,
            NoPrinter,
            NoEmployee,
            Error
        }

        /// <summary>
        /// 印刷設定の項目コントロールを初期化します。
        /// </summary>
        /// <param name="printTarget">印刷対象です。</param>
        public void Initialize(IKyuyoPrintTarget printTarget)
        {
            // Runs on every show, so the handler and all controls are recreated each time; they
            // share the one PrintContext taken from the form control.
            this._printHandler = new KyuyoPrintSettingHandler(this._container);
            var printSettingPath = KyuyoPrintSettingHandler.ConfigPath;

            // 印刷物選択コントロールの初期化
            this._formControl = this._container.Resolve<KyuyoPrintFormControlBase>(printTarget.Description);

            var printContext = this._formControl.PrintContext;

            // 印刷プレビューコントロールの初期化
            this._previewControl = new KyuyoPrintPreviewControl(printContext, this)
                {ControlStyle = PrintControlBase.ControlStyleMode.PaperSizeOnly};
            // プリンタ選択コントロール部の初期化
            this._printerControl = new KyuyoPrintPrinterControl(printTarget.Description, printContext, this._container);

            // 印刷位置設定コントロール部の初期化
            this._offsetControl = new KyuyoPrintOffsetControl(printContext);
            
            // 拡大縮小印刷設定コントロール部の初期化
            this._scaleControl = new KyuyoPrintScaleControl(printContext, this._formControl, this._container);

            // 印刷範囲設定コントロール部の初期化
            PrintingRangeModel printingRangeModel = this._container.Resolve<PrintingRangeModel>(printTarget.Description);
            this._rangeControl = new KyuyoPrintRangeControl(printingRangeModel,
                                                            this, printContext);

            // ヘッダー・フッター設定コントロール部の初期化
            HeaderFooterModel hfModel = this._container.Resolve<HeaderFooterModel>(printTarget.Description);
            this._headerFooterControl = new KyuyoPrintHeaderFooterControl(hfModel, 
                                                                          printContext);

            // オプション設定コントロール部の初期化
            this._genericControl = new KyuyoPrintGenericControl(this._container, printTarget.Description, printContext);

            // The handler must hold every control before LinkControls and InitControls run, since
            // those calls work on these references.
            this._printHandler.FormControl = this._formControl;
            this._printHandler.PreviewControl = this._previewControl;
            this._printHandler.PrinterControl = this._printerControl;
            this._printHandler.MarginControl = this._offsetControl;
            this._printHandler.ScaleControl = this._scaleControl;
            this._printHandler.PrintTarget = printTarget;
            this._printHandler.GenericControl = this._genericControl;
            this._printHandler.HeaderFooterControl = _headerFooterControl;
            this._printHandler.PrintRangeControl = this._rangeControl;

            // 各コントロール部に印刷対象を渡す処理です。
            _printHandler.LinkControls(() => this.UpdateConfiguration());

            // 拡大縮小を通常用紙印刷から更新する為に必要なイベント
            FormControl.NormalPaperSelectionStateChanged += ChangeScaleControlEnable;

            this._printHandler.InitControls(this.ViewModel.IsLimited);
            // Unsubscribing first keeps repeated shows from stacking handlers; the subscription is
            // then restored only for printers that need a preview refresh on grid events.
            EventAggregator.GetEvent<EmployeeGridStausChangedEvent>().Unsubscribe(EmployeeGridStatusChanged);
            if (NeedsUpdatePreviewForGridEvent)
            {
                EventAggregator.GetEvent<EmployeeGridStausChangedEvent>().Subscribe(EmployeeGridStatusChanged);
            }
        }

        /// <summary>
        /// 印刷物一覧の名前を取得する。
        /// </summary>
        private IEnumerable<string> GetFormNames()
        {
            // Returns names in list order and keeps duplicates.
            var list = new List<string>();
            foreach (var model in this._printFormList)
            {
                list.Add(model.FormName);
            }

            return list;
        }

        /// <summary>
        /// プレビューを更新します。
        /// </summary>
        public virtual void UpdatePreview()
        {
            // Virtual, so a subclass can change how the preview is refreshed; the pages always
            // come from CreateSourceVisual.
            this._printHandler.UpdatePreview(this.CreateSourceVisual());
        }

        private IEnumerable<PrintPage> CreateSourceVisual()
        {
            try
            {
                // A missing key, an empty list for First, or a null along the chain is caught and
                // turns into an empty page list, so the preview shows no pages instead of failing.
                return this._printHandler.PrintTarget.ShoshikiList[ShoshikiKey].First().Pages;
            }
            catch
            {
                return new List<PrintPage>();
            }
        }

        /// <summary>
        /// ダイアログ状態および印刷状態の更新を行います。
        /// </summary>
        public void UpdateConfiguration()
        {
            // Skips the update during setup, before Initialize has created the handler and form
            // control, or while no form is selected (empty name).
            if (this._isInitializing == true
                || _printHandler == null
                || _printHandler.FormControl == null
                || _printHandler.FormControl.PrintForm == string.Empty)
            {
                return;
            }

            // 印刷物リストから選択された物を取得し、印刷設定画面の表示状態を更新する。
            var selForm = this.CurrentPrintForm;
            // The three visibility flags change only when the selected form is found in the list;
            // otherwise they keep their previous values.
            if (selForm != null)
            {
                this.ViewModel.IsVisibleTestPrint = selForm.CanTestPrint;
                this.ViewModel.IsVisiblePrintMynumber = selForm.CanPrintMynumber;
                this.ViewModel.IsVisibleIgnoreMynumber = selForm.CanPrintIgnoreMynumber;
            }

            // 各コントロールの表示状態を更新します。印刷物選択コントロールに選択状態を渡します。
            _printHandler.PrintTarget.UpdateSelection(_printHandler.FormControl.PrintForm, null);

            // 印刷プレビューを更新する。
            this.UpdatePreview();
        }

        private void ChangeScaleControlEnable(bool isEnable)
        {
            ScaleControl.IsEnabled = isEnable;
        }

        private void EmployeeGridStatusChanged(object sender)
        {
            // For the report "源泉徴収票#", only the three listed form names trigger a refresh; for any
            // other report every grid status change refreshes.
            if (this._printReportName.Equals("源泉徴収票#")
                && !this._printHandler.FormControl.PrintForm.Equals("A4単票_普通紙給与所得の源泉徴収票_モノクロ(受給者交付用)")
                && !this._printHandler.FormControl.PrintForm.Equals("A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ(1枚に2人分を印刷)")
                && !this._printHandler.FormControl.PrintForm.Equals("ページ_弥生給与支払報告書(個人別明細書:1枚に2人分を印刷)"))
            {
                return;
            }
            this.UpdateConfiguration();
        }

        /// <summary>
        /// 印刷部数を取得する。
        /// </summary>
        public int GetNumberToPrint()
        {
            // With an empty selection view and a visible range setting, the count comes from the
            // range control applied to the internal maximum; otherwise the report's printer is
            // pointed at the selected form and asked for its total. For example, an internal
            // maximum of 30 passes through GetActualPageNumber, and the range control decides the
            // final count.
            var toPrint = 0;
            // 帳票用紙がNullの場合は、支払報告書限定出力かどうか
            if (this.SelectionView is NullSelectionView &&
                _rangeControl.Model.IsSettingVisibility == Visibility.Visible)
            {
                toPrint = _rangeControl.GetActualPageNumber(this._internalMaxNumOfPage);
            }
            else
            {
                // 印刷可能枚数の取得
                KyuyoPrinterBase printer 
                    = this._container.Resolve<KyuyoPrinterBase>(this._printReportName);
                printer.SetChohyoName(FormControl.PrintForm);
                // ↓ヌル参照障害で追加 ↓
                toPrint = printer.GetTotalPrintCount(this._container);
                // ↑ヌル参照障害で追加 ↑
            }
            return toPrint;
        }

        /// <summary>
        /// 次頁・前頁へページ変更を行う。
        /// </summary>
        /// <param name="isNext">次頁ならばTrue</param>
        public void TurnNextPreviousPage(Boolean isNext)
        {
            // The page moves even during initialization, but the preview is redrawn only when
            // UpdateConfiguration's guards pass.
            if (isNext)
            {
                PageControlModel.Next();
            }
            else
            {
                PageControlModel.Previous();
            }

            this.UpdateConfiguration();
        }

        /// <summary>
        /// 印刷処理を実行する。
        /// </summary>
        public bool ExecPrint()
        {
            // Passes the view model's current test-mode flag; the result comes straight from the
            // handler.
            return this._printHandler.ExecPrint(this.ViewModel.IsTestMode);
        }

        /// <summary>
        /// プレゼンタをクローズします。
        /// </summary>
        public void Close()
        {
            // Assigning null disposes any waiting dialog. The page maximum is reset through the
            // field, not the property, so the view is not refreshed here, which lets Close run
            // before a view exists.
            waitingDialog = null;
            this._internalMaxNumOfPage = 0;
            this._printFormList.ForEach(m => m.OnClosed());

            // SelectionView is null until a setup has got as far as resolving it, as happens when
            // Close follows a NoPrinter or NoEmployee result on first use.
            if (this.SelectionView != null)
            {
                this.SelectionView.UnsubscribeEvent();
            }
            System.GC.Collect();
        }
        #endregion

        /// <summary>
        /// 印刷ビュー表示時に、『印刷のコツ』手動実行のメソッド
        /// 
        /// 印刷物によって、コツが変わるので、
        /// 印刷物を探して、それを呼び出す。
        /// 
        /// 印刷物がない場合は、帳票版に割り当てられた印刷物を呼び出す。
        /// 
        /// </summary>
        public void ShowPrintViewHelp()
        {
            // The help manager is resolved by the current report name, so the help shown follows
            // the report from the last setup.
            this._container.Resolve<IKyuyoPrintHelpManager>(this._printReportName).ShowPrintViewHelp();
        }

        #region 源泉徴収簿印刷オプションダイアログ
        public bool ShowHisagoGensenChoshuboPrintOptionDialog()
        {

            // Setting items are loaded before the dialog opens and reloaded only after a confirmed
            // close; a cancel instead calls presenter.Cancel and returns false.
            var MeisaiKomonkModelManager = this._container.Resolve<MeisaiKomokuModelManager>();
            MeisaiKomonkModelManager.LoadGensenSetteiItems();

            var view = this._container.Resolve<HisagoGensenChoshuboPrintOptionDialog.IHisagoGensenChoshuboPrintOptionDialogView>();
            var presenter = this._container.Resolve<HisagoGensenChoshuboPrintOptionDialog.IHisagoGensenChoshuboPrintOptionDialogPresenter>();
            
            presenter.Model = new HisagoGensenChoshuboPrintOptionDialog.Models.HisagoGensenChoshuboPrintOptionDialogModel(
                this._container.Resolve<MeisaiKomokuModelManager>(),
                this._container.Resolve<PrintConfig>());
            presenter.Container = this._container;
            view.Initialize(presenter);

            // The print view is passed as the owner; only a true result counts as confirmation, so
            // both false and null take the cancel path.
            var dialog = view.ShowView(this._printView);
            if (dialog == true)
            {
                MeisaiKomonkModelManager.LoadGensenSetteiItems();
                return true;
            }
            else
            {
                presenter.Cancel();
                return false;
            }

        }

        #endregion
    }
}
