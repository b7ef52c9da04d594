/*
 * Runs the settlement dialog that applies the year-end over- or under-withheld tax to the chosen
 * employees. The constructor builds a dialog-local employee selector, a grid presenter over that
 * selector, and the dialog view model. ShowDialog then creates the view, loads the initial tax
 * data and the grid, and blocks while the window is modal. The view calls ExecuteSeisan when
 * Execute is clicked. It collects the checked employee IDs and runs a chain of checks, each of
 * which can stop the run. It then calls the service's AdjustTax behind a waiting dialog and shows
 * a result message. Unless the result is YEND_WINDOW_DISABLED, it reloads employee data, closes
 * the window and announces the change.
 */
namespace Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Obtato.Kyuyo.Common;
    using Obtato.Kyuyo.DataContract;
    using Obtato.Kyuyo.Nencho.BizService.Events;
    using Obtato.Kyuyo.Nencho.BizService.Models;
    using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
    using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
    using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
    using Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog.Models;
    using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
    using Obtato.Kyuyo.Nencho.Modules.Employee.View;

    /// <summary>
    /// 精算ダイアログのプレゼンターです。
    /// </summary>
    public class SeisanDialogPresenter
    {
        /// <summary>
        /// ローカルコンテナです。
        /// </summary>
        private IUnityContainer _localContainer;

        /// <summary>
        /// 社員の一覧表示の制御を行うプレゼンターです。
        /// </summary>
        private EmployeeGridPresenter _employeeGridPresenter;

        /// <summary>
        /// ソート・絞込のビューモデルです。
        /// </summary>
        private EmployeeSortFilterBarViewModel _sortFilterBarViewModel;

        /// <summary>
        /// 社員データのソート・絞込などを行うモデルのローカルインスタンスです。
        /// </summary>
        private EmployeeSelector _localSelector;

        /// <summary>
        /// 精算ダイアログのビューモデルです。
        /// </summary>
        private SeisanDialogViewModel _viewModel;

        /// <summary>
        /// 精算ダイアログのビューインスタンスです。
        /// </summary>
        private SeisanDialogView _view;

        /// <summary>
        /// SeisanDialogPresenter カスタム クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="container">コンテナ</param>
        public SeisanDialogPresenter(IUnityContainer container)
        {
            this._localContainer = container;
            // The bar's view model is a separate object from the grid presenter's
            // SortFilterViewModel, so its filtered count is copied in here and again in
            // SortFilterViewModel_SortFilterChanged.
            this._sortFilterBarViewModel = new EmployeeSortFilterBarViewModel(this._localContainer);
            this._sortFilterBarViewModel.InitialExpandStatusOf1stSection = false;
            this._sortFilterBarViewModel.InitialExpandStatusOf2ndSection = true;
            var nenchoCommand = this._localContainer.Resolve<NenchoCommands>();
            var eventAggregator = this._localContainer.Resolve<EventAggregator>();

            // The grid below is built on this local selector, not on the IEmployeeSelector
            // registered in the container; Reflect receives the registered selector first and the
            // local one second.
            this._localSelector = new EmployeeSelector(this._localContainer);
            new EmployeeSelectorReflector().Reflect(this._localContainer.Resolve<IEmployeeSelector>(), this._localSelector);

            // The style keeps employee iteration unmodifiable and asks that check marks be held
            // across sort and filter changes, which matters because ExecuteSeisan acts on whatever
            // is checked.
            this._employeeGridPresenter = new EmployeeGridPresenter(this._localContainer, this._localSelector, eventAggregator, nenchoCommand, new EmployeeGridStyle { CanModifyEmployeeIterator = false, DoHoldCheckStatusWhenSortFilterChanged = true });
            // Removing before adding leaves exactly one subscription of this handler, since
            // removing a handler that is not attached does nothing.
            this._employeeGridPresenter.SortFilterViewModel.SortFilterChanged -= this.SortFilterViewModel_SortFilterChanged;
            this._employeeGridPresenter.SortFilterViewModel.SortFilterChanged += this.SortFilterViewModel_SortFilterChanged;

            // The dialog view model wraps the grid's view model; InitializeGridView and the view's
            // Execute button read it back through EmpGridViewModel.
            this._viewModel = new SeisanDialogViewModel(this._localContainer, this._employeeGridPresenter.GridViewModel);
        }

        /// <summary>
        /// 精算ダイアログを表示します。
        /// </summary>
        /// <param name="owner">親ウィンドウ</param>
        internal void ShowDialog(Window owner)
        {// Note: Modelにロジックを記述とあるが、Presenterに記述する。
            // A new view is created on each call and gets this presenter, so its buttons and key
            // bindings reach the current instance.
            this._view = new SeisanDialogView(this);
            this._view.Owner = owner;
            this._view.DataContext = this._viewModel;

            // Both initializers must follow the view creation, because InitializeGridView takes
            // the grid and sort/filter bar controls from _view.
            this.InitializeViewModel();
            this.InitializeGridView();

            // This blocks until the dialog closes, either through Cancel or after a run that did
            // not end with YEND_WINDOW_DISABLED.
            this._view.ShowDialog();
        }

        /// <summary>
        /// ビューモデルを初期化します。
        /// </summary>
        private void InitializeViewModel()
        {
            var svc = this._localContainer.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>();
            // The service's adjust-tax container data is fetched once per showing and handed to
            // the view model as its starting state.
            this._viewModel.LoadInitializeData(svc.GetAdjustTaxInfoContainerData());
        }

        /// <summary>
        /// 社員の一覧表示グリッドを初期化します。
        /// </summary>
        private void InitializeGridView()
        {
            // The grid view is attached before LoadData so the loaded rows appear in this dialog's
            // grid.
            this._employeeGridPresenter.SetView(this._view.GetEmployeeGridView());
            this._employeeGridPresenter.LoadData(null);

            this.SetGridColumnType();
            // The initial filtered count is the grid's item count right after loading; later
            // changes arrive through SortFilterViewModel_SortFilterChanged.
            this._sortFilterBarViewModel.FilteredEmployeeNum = this._viewModel.EmpGridViewModel.Items.Count;
            this._view.GetEmployeeSortFilterBarView().Initialize(this._sortFilterBarViewModel, this._localSelector);
            // The initial selection is applied last, after the grid items exist.
            this._viewModel.SetInitializeSelectedEmployees();
        }

        /// <summary>
        /// グリッドの列種別を設定します。
        /// </summary>
        private void SetGridColumnType()
        {
            // Only the select, code, name, fusen and adjustment columns are shown; the adjustment
            // command and every status or date column are hidden.
            var columnViewModel = this._employeeGridPresenter.GridColumnViewModel;
            columnViewModel.DoShowSelectColumn = true;
            columnViewModel.DoShowCodeColumn = true;
            columnViewModel.DoShowNameColumn = true;
            columnViewModel.DoShowFusenColumn = true;
            columnViewModel.DoShowAdjustmentColumn = true;
            columnViewModel.DoShowAdjustmentCommand = false;
            columnViewModel.DoShowEntranceDateColumn = false;
            columnViewModel.DoShowRetirementDateColumn = false;
            columnViewModel.DoShowTaxCalculationColumn = false;
            columnViewModel.DoShowFuyoStatusColunn = false;
            columnViewModel.DoShowHokenryoKojoStatusColumn = false;
            columnViewModel.DoShowKihaishoKojoStatusColumn = false;
            columnViewModel.DoShowJutakuLoanStatusColumn = false;
            columnViewModel.DoShowZenshokuStatusColumn = false;
            columnViewModel.DoShowNenchoTaishoColumn = false;
        }

        /// <summary>
        /// 「全員を選択/全員を解除」ボタンクリック時、または Alt + E キー押下時の処理を実行します。
        /// </summary>
        internal void SelectUnselectAllEmployees()
        {
            // The current AllItemsAreChecked value is inverted, so repeated presses of the button
            // or Alt+E alternate between checking and unchecking all items.
            this._employeeGridPresenter.GridViewModel.AllItemsAreChecked = !this._employeeGridPresenter.GridViewModel.AllItemsAreChecked;
        }

        /// <summary>
        /// 「実行」ボタンクリック時の処理を実行します。
        /// </summary>
        internal void ExecuteSeisan()
        {
            // 性能ログ(注意：以下の画面起動ハンドリングに入ってからの時間を計測しています)
            PerformanceLogger.StartTime("精算処理");

            // These IDs drive every check, the service call and the reload below; the view calls
            // this method only after confirming that at least one item is selected.
            var empIDList = this._employeeGridPresenter.GetCheckedEmployees().ToList().ConvertAll(m => m.Id);

            ////MSG71 システム付箋の情報がある場合
            if (this._viewModel.CheckExistsSystemFusen(empIDList) != SeisanExecutingCheckResults.OK)
            {
                // A system fusen stops the run outright with MSG049; unlike the later checks,
                // there is no Yes/No prompt that lets the run continue.
                this.ShowFusenConfirmationDialog();
                return;
            }

            ////MSG16 計算実行チェック（給与）
            if (this._viewModel.IsKyuyoSeisanChecked && !this.CheckCanExecuteKyuyoSeisan(empIDList))
            {
                return;
            }

            ////MSG16 計算実行チェック（賞与）
            if (this._viewModel.IsShoyoSeisanChecked && !this.CheckCanExecuteShoyoSeisan(empIDList))
            {
                return;
            }

            ////MSG17 計算実行チェック（現金支給）
            if (this._viewModel.IsGenkinSeisanChecked && !this.CheckCanExecuteGenkinSeisan())
            {
                return;
            }

            //// Service実行
            AdjustTaxResultContainerData result;
            // The using block disposes the waiting dialog when the block exits, even when
            // AdjustTax throws.
            using (var dlg = new WaitingDialog())
            {
                dlg.ShowProgressDialog(null);
                var service = this._localContainer.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>();

                // The view model builds the request and calls it through this delegate, so the
                // service call itself stays in the presenter.
                result = this._viewModel.ExecuteSeisan(p => service.AdjustTax(p), empIDList);
                //// 性能ログ
                PerformanceLogger.EndTime("精算処理");
            }

            ////MSG46,MSG47,MSG48,MSG16
            this.ShowSeisanCompletedMessage(result);

            // On YEND_WINDOW_DISABLED the dialog stays open and nothing is reloaded. Every other result, including
            // partial failure and failure, reloads the employee data, closes the dialog and
            // publishes DataModifiedEvent.
            if (result.AdjustTaxResult != AdjustTaxResultContainerData.AdjustTaxResultType.YEND_WINDOW_DISABLED)
            {
                ////社員情報を再ロード
                var modelMgr = this._localContainer.Resolve<IEmployeeModelManager>();
                // Cached nencho information is cleared first; the label filters and the nencho
                // status of each processed employee are then reloaded, and employees not in
                // empIDList are not reloaded here.
                modelMgr.ClearNenchoInfo();
                this._localContainer.Resolve<LabelFilterModelCollection>().Load();
                foreach (var empId in empIDList)
                {
                    modelMgr.Find(empId).LoadEmployeeNenchoStatus();
                }

                // Closing the view ends the modal call in ShowDialog.
                this._view.Close();

                // The event names this view as its source and NenchoInfo as the changed kind, for
                // subscribers elsewhere to refresh.
                this._localContainer.Resolve<IEventAggregator>().GetEvent<DataModifiedEvent>().
                    Publish(new DataModifiedEventArgs("SeisanDialogView", DataKind.NenchoInfo));
                OperationLogger.WriteFrequencyOfUseLog(OperationLogger.DISPID_差引過不足税額の精算_実行);
            }
        }

        /// <summary>
        /// 精算実行結果のメッセージを表示します。
        /// </summary>
        /// <param name="execResult">精算実行結果</param>
        private void ShowSeisanCompletedMessage(AdjustTaxResultContainerData execResult)
        {
            // Each of the three transfer outcomes and the disabled-window result has its own
            // message; any other result shows nothing.
            switch (execResult.AdjustTaxResult)
            {
                case AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_NO_TARGET:
                    MessageUtil.MSG046();
                    break;
                case AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_FAILED:
                    MessageUtil.MSG047();
                    break;
                case AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_SUCCEEDED:
                    MessageUtil.MSG048();
                    break;
                case AdjustTaxResultContainerData.AdjustTaxResultType.YEND_WINDOW_DISABLED:
                    MessageUtil.Instance.MSG016(this._view);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 給与処理の実行可否をチェックします。
        /// </summary>
        /// <param name="empIDList">チェック対象の社員ID</param>
        /// <returns>処理を継続する場合は true、それ以外の場合は false</returns>
        private bool CheckCanExecuteKyuyoSeisan(List<long> empIDList)
        {
            var svc = this._localContainer.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>();
            // A missing final kyuyo run is a hard stop with MSG042; the two later conditions are
            // warnings that let the run continue only on a Yes answer.
            if (this._viewModel.CheckExistsLastKyuyo() != SeisanExecutingCheckResults.OK)
            {// MSG42(ERRW0042) 計算実行チェック（最終処理未存在）
                MessageUtil.MSG042();
                return false;
            }

            // Lock status is fetched from the service for the same employee IDs; thanks to
            // short-circuiting, MSG040 is asked only when the lock check is not OK.
            if (this._viewModel.CheckExistKyuyoLock(svc.GetLockStatusContainerData(empIDList).ロック情報リスト)
                != SeisanExecutingCheckResults.OK &&
                MessageUtil.MSG040() != MessageBoxResult.Yes)
            {// MSG40(QY0014) 給与計算確認  
                return false;
            }

            // MSG045 is asked only when the view model reports a condition other than OK; any
            // answer but Yes cancels the run.
            if (this._viewModel.CheckIsKyuyoNotLast支給() != SeisanExecutingCheckResults.OK &&
                MessageUtil.MSG045() != MessageBoxResult.Yes)
            {// MSG45（QY0023）所得税精算 加算警告
                return false;
            }

            return true;
        }

        /// <summary>
        /// 賞与処理の実行可否をチェックします。
        /// </summary>
        /// <param name="empIDList">チェック対象の社員ID</param>
        /// <returns>処理を継続する場合は true、それ以外の場合は false</returns>
        private bool CheckCanExecuteShoyoSeisan(List<long> empIDList)
        {
            var svc = this._localContainer.Resolve<global::Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService>();
            // This follows the same pattern as the kyuyo check, with shoyo messages MSG043 and
            // MSG044; the lock warning reuses MSG040.
            if (this._viewModel.CheckExistsLastShoyo() != SeisanExecutingCheckResults.OK)
            {// MSG43(ERRW0043) 計算実行チェック（賞与最終未処理）
                MessageUtil.MSG043();
                return false;
            }

            if (this._viewModel.CheckExistShoyoLock(svc.GetLockStatusContainerData(empIDList).ロック情報リスト)
                != SeisanExecutingCheckResults.OK &&
                MessageUtil.MSG040() != MessageBoxResult.Yes)
            {// MSG40(QY0014) 給与計算確認  
                return false;
            }

            if (this._viewModel.CheckIsShoyoNotLast支給() != SeisanExecutingCheckResults.OK &&
                MessageUtil.MSG044() != MessageBoxResult.Yes)
            {// MSG44（QY0022）所得税精算 賞与加算警告
                return false;
            }

            return true;
        }

        /// <summary>
        /// 現金支給処理の実行可否をチェックします。
        /// </summary>
        /// <returns>処理を継続する場合は true、それ以外の場合は false</returns>
        private bool CheckCanExecuteGenkinSeisan()
        {
            ////MSG17 計算実行チェック（現金支給）
            if (this._viewModel.CheckCanGenkinSeisanExecuted(DateTime.Now) != SeisanExecutingCheckResults.OK &&
                MessageUtil.MSG041() != MessageBoxResult.Yes)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 付箋確認ダイアログを表示します。
        /// </summary>
        internal void ShowFusenConfirmationDialog()
        {
            // The message box is owned by the dialog view, so it appears over the dialog.
            MessageUtil.MSG049(this._view);
        }

        /// <summary>
        /// ソート・絞込みのビューモデルのソート・絞込み変更イベントのハンドラです。
        /// </summary>
        /// <param name="sender">呼び出し元インスタンス</param>
        /// <param name="e">イベントデータ</param>
        private void SortFilterViewModel_SortFilterChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            // The count is read from the grid's items after the selector change has updated them.
            this._sortFilterBarViewModel.FilteredEmployeeNum = this._employeeGridPresenter.GridViewModel.Items.Count;
        }
    }
}
