/*
 * Drives the annual tax calculation dialog. The constructor only subscribes to
 * ZeigakuCalculatingEvent. Each time the event fires, a fresh local selector, grid presenter, view
 * model and view are built in a fixed order, and the view is then shown modally. The view calls
 * back SelectUnselectAllEmployees and StartTaxCalculation. StartTaxCalculation saves the chosen
 * aggregation range, runs NenzeigakuModel over the checked employees' ids, and then either adds
 * system labels or puts the previous range back. On success the dialog closes with DialogResult
 * true and a DataModifiedEvent is published for employee data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.NenzeigakuDialog.Models;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.NenzeigakuDialog
{
    public class NenzeigakuDialogPresenter
    {
        #region メンバー変数

        /// <summary>ローカル Unity コンテナ</summary>
        private IUnityContainer _localContainer;
        /// <summary>従業員グリッドプレゼンター</summary>
        private EmployeeGridPresenter _employeeGridPresenter;
        /// <summary>従業員絞込込み保留バーのビューモデル</summary>
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;
        /// <summary>従業員セレクター</summary>
        private EmployeeSelector _localSelector;
        /// <summary>ダイアログのビューモデル</summary>
        private NenzeigakuDialogViewModel _viewModel;
        /// <summary>ダイアログのビュー</summary>
        private NenzeigakuDialogView _view;
        /// <summary>イベント集約</summary>
        private IEventAggregator _eventAggregator;

        #endregion

        #region コンストラクタ

        public NenzeigakuDialogPresenter(IUnityContainer container)
        {
            _localContainer = container;
            // The subscription below is the only entry point. Nothing is built until the event
            // fires, and every firing replaces all of the fields below.
            _eventAggregator = _localContainer.Resolve<IEventAggregator>();

            //年税額ダイアログ表示要請イベントにのみ反応する
            _eventAggregator.GetEvent<ZeigakuCalculatingEvent>().Subscribe(ZeigakuCalculatingEventFired);
        }

        #endregion

        #region 初期化

        /// <summary>
        /// Order matters. The grid presenter needs _localSelector and the commands. The view model
        /// is built in InitializeView from the grid presenter's GridViewModel and must exist before
        /// Initialize is called on it. The grid step needs the view's child controls and the
        /// sort-filter bar view model created first.
        /// </summary>
        private void Initialize(ZeigakuCalculatingEventArg arg)
        {
            InitializeSortFilterModel();
            var nenchoCommands = InitializeMisc();
            InitializelocalSelector();
            InitializeGridPresenter(nenchoCommands);
            InitializeView(arg);
            InitializeViewModel();
            InitializeGridView(arg.InitialSelectingEmployees);
        }

        /// <summary>
        /// SortFilterViewModelの初期化
        /// </summary>
        private void InitializeSortFilterModel()
        {
            // The bar's first section starts collapsed and its second section starts expanded.
            _sortFilterBarViewModel = new EmployeeSortFilterBarViewModel(_localContainer)
            {
                //ソートフィルタバーのインスタンス化
                ////最初の展開状態を決める
                InitialExpandStatusOf1stSection = false,
                InitialExpandStatusOf2ndSection = true,
            };
        }

        /// <summary>
        /// その他の初期化
        /// </summary>
        private NenchoCommands InitializeMisc()
        {
            return _localContainer.Resolve<NenchoCommands>();
        }

        /// <summary>
        /// 従業員セレクターの初期化
        /// </summary>
        private void InitializelocalSelector()
        {
            _localSelector = new EmployeeSelector(_localContainer);

            //従業員絞込込みモデルから渡し移入する
            var reflector = new EmployeeSelectorReflector();
            // Reflect receives the container's IEmployeeSelector and the new dialog-local
            // selector. Filtering inside the dialog then works on _localSelector instead of the
            // registered instance.
            reflector.Reflect(_localContainer.Resolve<IEmployeeSelector>(), _localSelector);
        }

        /// <summary>
        /// 従業員グリッドPresenterの初期化 
        /// </summary>
        private void InitializeGridPresenter(NenchoCommands nenchoCommands)
        {
            var style = new EmployeeGridStyle
                                {
                                    //親画面であるダイアログでは自明のため"従業員"カラムは表示しない
                                    CanModifyEmployeeIterator = false,
                                    //絞込みが変更されたときは、ローカルでチェックが変更されても保持モードになる
                                    DoHoldCheckStatusWhenSortFilterChanged = true, 
                                };
            // The grid presenter is given the local selector, so its sort and filter apply to this
            // dialog only.
            _employeeGridPresenter = new EmployeeGridPresenter(_localContainer, _localSelector, _eventAggregator, nenchoCommands, style);
            
            //フィルターが更新された際に、絞込み保留バービューモデルの件数を更新できるようにしておく
            _employeeGridPresenter.SortFilterViewModel.SortFilterChanged -= SortFilterViewModel_SortFilterChanged;
            // Detach-then-attach prevents a double subscription. The handler keeps
            // FilteredEmployeeNum equal to the grid's row count after each filter change, the same
            // value InitializeGridView sets at start.
            _employeeGridPresenter.SortFilterViewModel.SortFilterChanged += SortFilterViewModel_SortFilterChanged;
        }

        /// <summary>
        /// ビューとビューモデルの生成
        /// </summary>
        private void InitializeView(ZeigakuCalculatingEventArg arg)
        {
            // The view model wraps the grid presenter's GridViewModel, so this must run after
            // InitializeGridPresenter. Owner comes from the event argument and ties the window to
            // the caller's window.
            _viewModel = new NenzeigakuDialogViewModel(_localContainer, _employeeGridPresenter.GridViewModel);
            _view = new NenzeigakuDialogView(this);
            _view.Owner = arg.Owner;
            _view.DataContext = _viewModel;
        }

        /// <summary>
        /// ビューモデルの初期化
        /// </summary>
        private void InitializeViewModel()
        {
            //ビューモデルを初期化する
            _viewModel.Initialize();
        }

        /// <summary>
        /// グリッドの初期化
        /// </summary>
        private void InitializeGridView(IEnumerable<EmployeeModel> initialSelections)
        {
            //EmployeeGridPresenterにEmployeeGridViewを渡す
            _employeeGridPresenter.SetView(_view.GetEmployeeGridView());

            //DataLoad
            _employeeGridPresenter.LoadData(null);

            //列の表示設定
            SetGridColumnType();

            //SortFilterBarViewModelの持つItemCountを初期化する
            _sortFilterBarViewModel.FilteredEmployeeNum = _viewModel.EmpGridViewModel.Items.Count;
            //絞込み保留バービューにモデルと従業員集合を渡す
            _view.GetEmployeeSortFilterBarView().Initialize(_sortFilterBarViewModel, _localSelector);

            //引数で渡された初期選択状態をセットする
            _viewModel.SetInitializeSelectedEmployees(initialSelections);
        }

        /// <summary>
        /// グリッドの表示カラムを切り替える
        /// </summary>
        private void SetGridColumnType()
        {
            // Only the select, code, name and tax calculation columns are shown. Every other
            // listed column and the command buttons are hidden.
            var columnModel = _employeeGridPresenter.GridColumnViewModel;

            //表示するカラムと非表示にするカラムを設定する
            columnModel.DoShowSelectColumn = true;
            columnModel.DoShowCodeColumn = true;
            columnModel.DoShowNameColumn = true;
            columnModel.DoShowTaxCalculationColumn = true;

            columnModel.DoShowFusenColumn = false;
            columnModel.DoShowAdjustmentColumn = false;
            columnModel.DoShowAdjustmentCommand = false;
            columnModel.DoShowCommandButton = false;
            columnModel.DoShowEntranceDateColumn = false;
            columnModel.DoShowRetirementDateColumn = false;
            columnModel.DoShowFuyoStatusColunn = false;
            columnModel.DoShowHokenryoKojoStatusColumn = false;
            columnModel.DoShowKihaishoKojoStatusColumn = false;
            columnModel.DoShowJutakuLoanStatusColumn = false;
            columnModel.DoShowZenshokuStatusColumn = false;
            columnModel.DoShowNenchoTaishoColumn = false;
        }

        #endregion

        #region コマンド

        /// <summary>
        /// 一括選択/解除コマンドの処理
        /// </summary>
        internal void SelectUnselectAllEmployees()
        {
            // Negates the current AllItemsAreChecked value, so each press reverses the last one.
            // What that does to each row is decided by the grid view model.
            _employeeGridPresenter.GridViewModel.AllItemsAreChecked = !_employeeGridPresenter.GridViewModel.AllItemsAreChecked;
        }

        /// <summary>
        /// 年税額を算出可能か（計算済みのものがあってはいけない）
        /// </summary>
        private bool CanCalculateTax()
        {
            // True when any checked employee already has HasCalculated set. Then MSG009 asks for
            // confirmation, and only Yes allows recalculation. With no calculated employees, no
            // prompt is shown and the method returns true.
            bool isCalculated = _employeeGridPresenter.GetCheckedEmployees().FirstOrDefault(e => e.HasCalculated) != null;
            if (isCalculated)
            {
                //既に計算済み、再計算します
                if (new MessageUtil().MSG009(_view) == MessageBoxResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
        
        /// <summary>
        /// [年税額算出]ボタン押下時の処理
        /// </summary>
        internal void StartTaxCalculation()
        {
            // Returns before any logging or saving when the user declines recalculation.
            if (!CanCalculateTax())
            {
                return;
            }
            NPerformanceLogger.StartTime("年税額を算出する:算出実行");

            try
            {
                PerformanceLogger.StartTime("年税額算出");

                //算出対象期間を直前に取っておく
                var previousTerm = _localContainer.Resolve<CommonMasterModel>().PaymentRule.集計範囲;

                // The result starts as Error and becomes Succeed only through
                // ExecuteTaxCalculation. It is declared outside the using block because the
                // success step runs after the waiting dialog is disposed.
                var result = 税額算出実行Result.Error;
                using (var waitingDialog = new WaitingDialog())
                {
                    // The waiting dialog stays up for the range save, the calculation, and then
                    // either the label update or the rollback with its message.
                    waitingDialog.ShowProgressDialog(null);

                    //年税額算出対象期間を保存する
                    Save集計範囲(_viewModel.Term);
                    
                    //年税額算出を実行する
                    result = ExecuteTaxCalculation();
                    // previousTerm was read before Save集計範囲 changed the stored range. On failure
                    // it is written back, and this window stays open so the user can try again.
                    if (result == 税額算出実行Result.Succeed)
                    {
                        //システムふせんの設定
                        システムふせんの設定();
                    }
                    else
                    {
                        DoAfterTaxCalculationFailed(previousTerm);
                    }

                    PerformanceLogger.EndTime("年税額算出");
                }

                // Runs after the waiting dialog is disposed, so closing this window does not
                // happen while the progress dialog is shown.
                if (result == 税額算出実行Result.Succeed)
                {
                    DoAfterTaxCalculationSucceeded();
                }

                // Both logs are written after success and after failure. They are skipped when an
                // exception escapes.
                NPerformanceLogger.EndTime("年税額を算出する:算出実行");
                OperationLogger.WriteFrequencyOfUseLog(OperationLogger.DISPID_年税額算出_実行);
            }
            catch (Exception e)
            {
                // Any exception from the steps above sets DialogResult to false, which closes the
                // modal window, and the exception is then rethrown to the caller of the button
                // handler.
                _view.DialogResult = false;
                throw e;
            }
        }

        /// <summary>
        /// 年税額算出が成功した際の成功後処理
        /// ビューを閉じて、データ修正されたことをイベント集約する
        /// </summary>
        private void DoAfterTaxCalculationSucceeded()
        {
            // Setting DialogResult ends the modal ShowDialog. The event is published afterwards
            // with the view name and DataKind.Employee, so listeners can reload employee data.
            _view.DialogResult = true;
            _view.Close();
            //年税額が更新されたので、データ更新イベントを発行しておく
            _eventAggregator.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs("NenzeigakuDialogView", DataKind.Employee));
        }

        /// <summary>
        /// 年税額算出が失敗した際の失敗後処理
        /// </summary>
        /// <param name="previousTerm">算出対象期間</param>
        private void DoAfterTaxCalculationFailed(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 previousTerm)
        {
            // The failure message is shown first. The stored aggregation range is then written
            // back to the value it had before the calculation.
            MessageUtil.Instance.MSG016(_view);

            //算出対象範囲を元に戻しておく
            Save集計範囲(previousTerm);
        }

        /// <summary>
        /// 年税額算出対象期間を保存する
        /// </summary>
        private void Save集計範囲(CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 saveValue)
        {
            try
            {
                // Writes only when the value differs. Saving the range already stored, or rolling
                // back when nothing changed, does not call SaveCalculationRange. The in-memory
                // value is set before it is saved.
                CommonMasterModel commonModel = _localContainer.Resolve<CommonMasterModel>();

                //値が違っていたら保存する
                if (commonModel.PaymentRule.集計範囲 != saveValue)
                {
                    commonModel.PaymentRule.集計範囲 = saveValue;
                    commonModel.SaveCalculationRange();
                }
            }
            catch (Exception e)
            {
                // Shows the save-failure message naming the item, then rethrows to
                // StartTaxCalculation, whose catch closes the dialog with false.
                MessageUtil.Instance.MSG910("年税額算出対象期間");
                throw e;
            }
        }

        /// <summary>
        /// 過不足一覧システムふせん更新を行う
        /// </summary>
        private void システムふせんの設定()
        {
            try
            {
                LabelFilterModelCollection systemLabelCollectionModel = _localContainer.Resolve<LabelFilterModelCollection>();
                // Labels are added for the checked employees and the collection is then reloaded.
                // A failure shows MSG908 and rethrows.
                systemLabelCollectionModel.AddSystemLabelsToMe(_employeeGridPresenter.GetCheckedEmployees().ToArray());
                systemLabelCollectionModel.Load();
            }
            catch (Exception e)
            {
                MessageUtil.MSG908();
                throw e;
            }
        }

        /// <summary>
        /// 選択された従業員IDリストを取得する
        /// </summary>
        private List<long> GetCheckedEmployeeIdList()
        {
            // Keeps the order of GetCheckedEmployees. With nothing checked the list is empty; the
            // view blocks that case before calculation starts.
            var idList = new List<long>();
            foreach (var employee in _employeeGridPresenter.GetCheckedEmployees())
            {
                idList.Add(employee.Id);
            }
            return idList;
        }
        
        /// <summary>
        /// 年税額算出を実行する
        /// </summary>
        /// <returns></returns>
        private 税額算出実行Result ExecuteTaxCalculation()
        {
            try
            {
                var model = _localContainer.Resolve<NenzeigakuModel>();
                // Any CalcResult other than Failed is treated as success. Only then is the
                // employee data in IEmployeeModelManager reloaded.
                NenzeigakuModel.CalcResult result = model.税額算出実行(GetCheckedEmployeeIdList());
                //戻り値が0(失敗)なら
                if (result == NenzeigakuModel.CalcResult.Failed)
                {
                    return 税額算出実行Result.Error;
                }

                //従業員情報を最新化する
                _localContainer.Resolve<IEmployeeModelManager>().Load();

                return 税額算出実行Result.Succeed;
            }
            catch (Exception e)
            {
                // Shows MSG901 and rethrows, so StartTaxCalculation closes the dialog with false.
                MessageUtil.MSG901();
                throw e;
            }
        }
        
        #endregion

        #region イベント

        /// <summary>
        /// 年税額算出ダイアログ表示イベント発火時
        /// </summary>
        private void ZeigakuCalculatingEventFired(ZeigakuCalculatingEventArg arg)
        {
            // This runs once for every published event, building and showing a new dialog each
            // time.
            ShowDialog(arg);
        }

        /// <summary>
        /// 画面表示 呼び出し元には戻る
        /// </summary>
        private void ShowDialog(ZeigakuCalculatingEventArg arg)
        {
            //初期化
            Initialize(arg);

            NPerformanceLogger.EndTime("年税額を算出する:画面表示");
            // Blocks until the window closes. It returns after success, cancel or an exception
            // path that set DialogResult.
            _view.ShowDialog();
        }

        /// <summary>
        /// SortFilterViewModelが更新された時
        /// </summary>
        private void SortFilterViewModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // Reads the grid's row count after filtering and copies it to the bar's counter.
            _sortFilterBarViewModel.FilteredEmployeeNum = _employeeGridPresenter.GridViewModel.Items.Count;  //絞込み保留バービューのモデルを更新
        }

        #endregion

        #region 内部列挙型

        /// <summary>
        /// Private outcome of one calculation run, separate from NenzeigakuModel.CalcResult. Error
        /// also covers a Failed result.
        /// </summary>
        private enum 税額算出実行Result
        {
            /// <summary>成功</summary>
            Succeed,
            /// <summary>失敗</summary>
            Error,
        }
        #endregion
    }
}
