/*
 * Runs the modal dialog that copies each selected employee's taxable pay amount into that
 * employee's spouse-deduction form. The constructor subscribes to KazeigakuTenkiTargetEvent. Each
 * time the event arrives, Initialize builds a fresh selector, grid presenter, view model and view,
 * and the dialog is then shown. ExecuteCalculation gets the checked employees and asks the user to
 * confirm. It saves the chosen aggregation period and fetches all amounts in one service call. It
 * then writes the amounts to the employees by position, saves them and refreshes their labels. On
 * success it publishes DataModifiedEvent and closes the dialog. The fields are replaced on every
 * display, so only the container and aggregator carry over from one display to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.KazeigakuTenkiDailog.Models;
using 集計範囲区分 = Obtato.Kyuyo.DataContract.CommonMasterContainerData.SalaryPaymentRule.集計範囲区分;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.KazeigakuTenkiDailog
{    
    /// <summary>
    /// 課税支給額転記ダイアログのプレゼンターです
    /// </summary>
    public class KazeigakuTenkiDialogPresenter
    {
        /// <summary>
        /// 課税支給額転記結果
        /// </summary>
        public enum 転記結果
        {
            /// <summary>
            /// Succeed means the service returned amounts, even if no record changed. Cancel means
            /// no employee was checked or the user declined the confirmation. Error means the
            /// amounts could not be fetched, and the dialog stays open.
            /// </summary>
            Succeed, Cancel, Error
        };

        /// <summary>
        /// DIコンテナ
        /// </summary>
        private IUnityContainer _localContainer;

        /// <summary>
        /// 従業員グリッドプレゼンター
        /// </summary>
        private EmployeeGridPresenter _employeeGridPresenter;

        /// <summary>
        /// グリッド用ソート/フィルター条件入力部分の ViewModel
        /// </summary>
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;

        /// <summary>
        /// 課税支給額転記での従業員セレクター
        /// </summary>
        /// <remarks>
        /// 課税支給額転記ダイアログ内で作成・管理されているセレクター
        /// 課税支給額転記ダイアログ生成時に、Main セレクターの初期値が
        /// リフレクションされている
        /// </remarks>
        private EmployeeSelector _localSelector;

        /// <summary>
        /// ViewModel
        /// </summary>
        private KazeigakuTenkiDialogViewModel _viewModel;

        /// <summary>
        /// View
        /// </summary>
        private KazeigakuTenkiDialogView _view;

        /// <summary>
        /// EventAggregator
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="container"></param>
        public KazeigakuTenkiDialogPresenter(IUnityContainer container)
        {
            this._localContainer = container;

            //課税支給額への転記イベント受信設定
            this._eventAggregator = this._localContainer.Resolve<IEventAggregator>();
            // Every publish of this event opens a new dialog through
            // KazeigakuTenkiTargetEventReceve.
            this._eventAggregator.GetEvent<KazeigakuTenkiTargetEvent>().Subscribe(KazeigakuTenkiTargetEventReceve);
        }

        /// <summary>
        /// 課税支給額転記のイベント受信処理
        /// </summary>
        /// <param name="arg"></param>
        private void KazeigakuTenkiTargetEventReceve(KazeigakuTenkiTargetEventArg arg)
        {
            NPerformanceLogger.StartTime("課税支給額転記ダイアログ:画面表示");

            // Initialize must run first because it creates _view. ShowView blocks until the modal
            // dialog closes, so the logged interval covers the whole time the dialog is open.
            this.Initialize(arg);

            this._view.ShowView();

            NPerformanceLogger.EndTime("課税支給額転記ダイアログ:画面表示");
        }

        /// <summary>
        /// ダイアログを初期化する
        /// </summary>
        private void Initialize(KazeigakuTenkiTargetEventArg args)
        {
            //従業員グリッド設定
            //ソート＆フィルターのViewModel
            this._sortFilterBarViewModel
                = new EmployeeSortFilterBarViewModel(this._localContainer);

            // The first section of the sort/filter bar starts collapsed and the second starts
            // expanded.
            this._sortFilterBarViewModel.InitialExpandStatusOf1stSection = false;
            this._sortFilterBarViewModel.InitialExpandStatusOf2ndSection = true;

            // The dialog filters on its own selector. That selector starts as a copy of the state
            // of the application's IEmployeeSelector, which is passed to Reflect as the source.
            this._localSelector = new EmployeeSelector(this._localContainer);
            var reflector = new EmployeeSelectorReflector();
            reflector.Reflect(this._localContainer.Resolve<IEmployeeSelector>(), this._localSelector);

            var commands = this._localContainer.Resolve<NenchoCommands>();

            // 従業員グリッドプレゼンター作成
            this._employeeGridPresenter = new EmployeeGridPresenter(
                this._localContainer,
                this._localSelector,
                this._eventAggregator,
                commands,
                new EmployeeGridStyle
                {
                    CanModifyEmployeeIterator = false,
                    DoHoldCheckStatusWhenSortFilterChanged = true
                }
            );
            // 2回登録されないようにイベント登録解除
            this._employeeGridPresenter.SortFilterViewModel.SortFilterChanged -= SortFilterViewModel_SortFilterChanged;
            this._employeeGridPresenter.SortFilterViewModel.SortFilterChanged += SortFilterViewModel_SortFilterChanged;



            // EmpGridViewModel is this grid view model. InitializeGridView reads its item count
            // for the filter bar.
            this._viewModel = new KazeigakuTenkiDialogViewModel(this._employeeGridPresenter.GridViewModel);

            var master = this._localContainer.Resolve<CommonMasterModel>();
            // The dialog opens with the period that is currently saved in the master, not the view
            // model's default (一月から十二月).
            this._viewModel.Term = master.PaymentRule.集計範囲;

            // View生成
            this._view = new KazeigakuTenkiDialogView(this);
            // The owner comes from the event argument, so the modal window is tied to the caller's
            // window.
            this._view.Owner = args.Owner;
            this._view.DataContext = this._viewModel;

            // 画面内容初期化
            this.InitializeGridView();

        }

        /// <summary>
        /// グリッド関連の表示内容を初期化する
        /// </summary>
        private void InitializeGridView()
        {
            // The grid view is attached before LoadData fills the grid, and the columns are
            // configured after the load.
            this._employeeGridPresenter.SetView(this._view.GetEmployeeGridView());
            this._employeeGridPresenter.LoadData(null);
            this.SetGridColumnType();

            //ソート＆フィルターバーの表示を初期化
            this._sortFilterBarViewModel.FilteredEmployeeNum =
                this._viewModel.EmpGridViewModel.Items.Count;

            // The bar is wired to the dialog's local selector, the same one the grid presenter
            // uses.
            this._view.GetEmployeeSortFilterBarView()
                .Initialize(this._sortFilterBarViewModel, this._localSelector);
        }

        /// <summary>
        /// 従業員グリッドに表示する列を設定する
        /// </summary>
        private void SetGridColumnType()
        {
            // The grid shows only the checkbox, code and name columns. Every status, date, command
            // and adjustment column is hidden.
            var gridColumnViewModel = this._employeeGridPresenter.GridColumnViewModel;

            gridColumnViewModel.DoShowSelectColumn = true;
            gridColumnViewModel.DoShowCodeColumn = true;
            gridColumnViewModel.DoShowNameColumn = true;

            gridColumnViewModel.DoShowFusenColumn = false;
            gridColumnViewModel.DoShowAdjustmentColumn = false;
            gridColumnViewModel.DoShowAdjustmentCommand = false;
            gridColumnViewModel.DoShowCommandButton = false;

            gridColumnViewModel.DoShowEntranceDateColumn = false;
            gridColumnViewModel.DoShowRetirementDateColumn = false;

            gridColumnViewModel.DoShowFuyoStatusColunn = false;
            gridColumnViewModel.DoShowHokenryoKojoStatusColumn = false;
            gridColumnViewModel.DoShowKihaishoKojoStatusColumn = false;
            gridColumnViewModel.DoShowJutakuLoanStatusColumn = false;

            gridColumnViewModel.DoShowTaxCalculationColumn = false;
            gridColumnViewModel.DoShowZenshokuStatusColumn = false;
            gridColumnViewModel.DoShowNenchoTaishoColumn = false;
        }

        /// <summary>
        /// ダイアログの [実行] ボタンが押された時の転記処理を行います
        /// </summary>
        /// <returns>転記実行の結果</returns>
        public 転記結果 ExecuteCalculation()
        {
            try
            {
                // This value is overwritten on both branches inside the waiting block. It is
                // returned as Error only if neither branch assigns it.
                転記結果 result = 転記結果.Error;

                //チェックされている社員を取得
                IEnumerable<EmployeeModel> employees = this._employeeGridPresenter.GetCheckedEmployees();

                // With nothing checked, the user gets the MSG082 warning and Cancel is returned,
                // leaving the dialog open.
                if (!employees.Any())
                {
                    //転記対象の社員がいない場合
                    //警告メッセージを表示して終了
                    MessageUtil.Instance.MSG082();
                    return 転記結果.Cancel;
                }

                // The user confirms with MSG081. Answering No returns Cancel and changes nothing.
                if (MessageBoxResult.No == MessageUtil.Instance.MSG081())
                {
                    return 転記結果.Cancel;
                }


                NPerformanceLogger.StartTime("課税支給額転記ダイアログ:転記実行");

                int num = 0;

                // This captures the saved period before Save集計範囲 replaces it. If the service then
                // fails, DoAfterTaxCalculationFailed writes it back. Example: saved A, user picks
                // B; B is stored, the fetch fails, and A is stored again.
                集計範囲区分 term = this._localContainer.Resolve<CommonMasterModel>().PaymentRule.集計範囲;

                using (var dialog = new WaitingDialog())
                {
                    // 選択された集計範囲を保存する
                    this.Save集計範囲(this._viewModel.Term);

                    // サービスを介して社員ごとの課税支給額を取得する
                    List<decimal> amount = this.Load課税支給額(employees);
                    // Load課税支給額 returns an empty list only when the service fails or the count
                    // does not match, because the check above guarantees at least one employee.
                    if (amount.Count > 0)
                    {
                        // amount[idx] belongs to the employee at the same position. This relies on
                        // employees enumerating in the same order here as inside Load課税支給額.
                        int idx = 0;
                        // 課税支給額転記を行う
                        foreach (var employee in employees)
                        {
                            // 課税支給額を更新し、保存する
                            var master = this._localContainer.Resolve<CommonMasterModel>();
                            KihaishoKojoShinkokushoModel haigushakojoshinkokusho = null;
                            // The form is built for each employee and loaded from storage before
                            // the amount is applied.
                            haigushakojoshinkokusho = new KihaishoKojoShinkokushoModel(employee, master);
                            haigushakojoshinkokusho.Load();

                            // Only forms whose transfer returns true are counted, saved and
                            // relabelled. Example: with 3 checked employees where 2 transfers
                            // return true, num ends at 2.
                            if (haigushakojoshinkokusho. 課税支給額転記(amount[idx]))
                            {
                                ++num;

                                haigushakojoshinkokusho.Save();

                                LabelFilterModelCollection labelFilterModelCollection = null;
                                labelFilterModelCollection = this._localContainer
                                    .Resolve<LabelFilterModelCollection>();
                                // Label filters for this employee are reset after the save, so the
                                // grid's label filtering reflects the new data.
                                labelFilterModelCollection.SetLabelSL102(haigushakojoshinkokusho.EmployeeModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.HaigushaKojo);
                                labelFilterModelCollection.SetLabelSL108(haigushakojoshinkokusho.EmployeeModel);
                                labelFilterModelCollection.SetLabelSL115(haigushakojoshinkokusho.EmployeeModel);
                                labelFilterModelCollection.SetLabelSL116(haigushakojoshinkokusho.EmployeeModel);
                            }
                            // The index advances for every employee, whether or not the transfer
                            // happened, so the amounts stay aligned.
                            ++idx;
                        }
                        // Succeed is returned and the dialog closes even when num is 0.
                        this.ExecuteCalculationSucceeded(num);
                        result = 転記結果.Succeed;
                    }
                    else
                    {
                        this.DoAfterTaxCalculationFailed(term);
                        result = 転記結果.Error;
                    }
                }

                NPerformanceLogger.EndTime("課税支給額転記ダイアログ:転記実行");

                return result;
            }
            catch (Exception e)
            {
                // The user sees MSG916, the dialog is closed by the false DialogResult, and the
                // exception propagates to the caller of ExecuteCalculation.
                MessageUtil.MSG916();
                this._view.DialogResult = false;
                throw e;
            }
        }

        /// <summary>
        /// サービスを介して課税支給額を取得する
        /// </summary>
        /// <param name="employees">社員</param>
        /// <returns>課税支給額</returns>
        private List<decimal> Load課税支給額(IEnumerable<EmployeeModel> employees)
        {
            // IDs are collected in enumeration order. The returned amounts are matched to
            // employees by this order.
            var ids = new List<long>();
            employees.ToList().ForEach(e => ids.Add(e.Id));

            // 社員ごとの課税支給額を取得する
            var service = this._localContainer.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>();
            // One service call returns the amounts for all IDs at once.
            var result = service.QueryTaxPayAmount(ids);
            // The count check protects the indexing in ExecuteCalculation. Example: 3 IDs but 2
            // amounts gives an empty list, which leads to the failure path.
            if (!result.Result || ids.Count != result.Amount.Count)
            {
                // サービスが失敗した場合
                return new List<decimal>();
            }
            return result.Amount;
        }

        /// <summary>
        /// 課税支給額の取得に失敗したときの挙動
        /// </summary>
        private void DoAfterTaxCalculationFailed(集計範囲区分 term)
        {
            // 警告メッセージを表示し、ダイアログを閉じない
            MessageUtil.Instance.MSG016(this._view);
            // 選択された集計範囲を保存する
            this.Save集計範囲(term);
        }

        /// <summary>
        /// 選択された集計範囲を保存する
        /// </summary>
        /// <param name="term">集計範囲</param>
        private void Save集計範囲(集計範囲区分 term)
        {
            try
            {
                // When saving the period fails, MSG910 is shown here. The rethrown exception then
                // reaches ExecuteCalculation's catch, which also shows MSG916 and closes the
                // dialog.
                var master = this._localContainer.Resolve<CommonMasterModel>();
                // 集計範囲が変更されている場合のみ保存する
                if (master.PaymentRule.集計範囲 != term)
                {
                    master.PaymentRule.集計範囲 = term;
                    master.SaveCalculationRange();
                }
            }
            catch (Exception e)
            {
                // 集計範囲の保存に失敗したメッセージを表示して処理を中断する
                MessageUtil.Instance.MSG910("年税額算出対象期間");
                throw e;
            }
        }

        /// <summary>
        /// 課税支給額転記が成功した時の挙動
        /// </summary>
        private void ExecuteCalculationSucceeded(int 更新件数)
        {
            // The change event is published only when at least one record was updated, so other
            // views reload only if something changed.
            if (更新件数 > 0)
            {
                //データの更新が行われたので更新イベントを発生させる
                this._eventAggregator.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs("KazeigakuTnekiTargetView", DataKind.NenchoInfo));
            }

            // Setting DialogResult on a window shown with ShowDialog ends the modal loop.
            this._view.DialogResult = true;
            this._view.Close();
        }

        /// <summary>
        /// [ヘルプ] ボタンが押された時の処理
        /// </summary>
        public void ShowHelp()
        {
            // The view's F1 key handler also calls this method, so the log entry is written for
            // both routes.
            HelpManager.Instance.ShowHelp(HelpTopicID.課税支給額転記);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_課税支給額転記_対象従業員);
        }

        /// <summary>
        /// 従業員絞込み条件を更新した際に発生するイベントハンドラ。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EmployeeSelectorUpdateEventArgs</param>
        void SortFilterViewModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // 現在絞り込まれている社員数を画面表示を更新
            this._sortFilterBarViewModel.FilteredEmployeeNum = this._employeeGridPresenter.GridViewModel.Items.Count;
        }
    }
}
