/*
 * Sits between the dependant-input window and its model. It reads the grid selections from the
 * view and calls the model to load, show, edit and save dependant rows and retirement-allowance
 * dependant rows. Show loads the data and fills every display section before the window opens.
 * Save runs a fixed chain of checks, then the model's own save, then a branch on whether the
 * annual tax was already calculated, and returns a SaveResult that the view turns into
 * DialogResult. The constructor subscribes to data-modified events, so a handler can clear the
 * model's save-allowed flag between Show and Save. View and FuyoInputDialogModel are assigned from
 * outside and must be set before Show, Save or any row operation.
 */
using System;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;


namespace Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog
{
    public class FuyoInputDialogPresenter : IFuyoInputDialogPresenter
    {
        #region IFuyoInputDialogPresenter メンバ

        /// <summary>
        /// Assigned by the view's Initialize. Its two selected-record properties decide button
        /// enabling and which row the insert and delete operations act on.
        /// </summary>
        public IFuyoInputDialogView View
        { get; set; }

        /// <summary>
        /// Every public method dereferences this model without a null check; only
        /// EmployeeModifiedEventHandler guards against it being unset.
        /// </summary>
        public FuyoInputDialogModel FuyoInputDialogModel
        { get; set; }

        /// <summary>画面を表示する。</summary>
        public void Show()
        {
            FuyoInputDialogModel.Load扶養親族情報();//Saveで扶養親族情報を更新する為
            FuyoInputDialogModel.Showタイトル();
            FuyoInputDialogModel.Show本人情報();
            FuyoInputDialogModel.Show配偶者情報();
            FuyoInputDialogModel.Show扶養控除情報();
            FuyoInputDialogModel.Show人数();
            // Button enabling mirrors whatever rows the grids already have selected, using the
            // same calls as EnableDisableDependentButtons and EnableDisableDepRetirementButtons.
            FuyoInputDialogModel.EnableDisable扶養親族ボタン(View.SelectedRecord != null);
            FuyoInputDialogModel.EnableDisable退職扶養親族ボタン(View.SelectedRecordDepRetirement != null);
        }

        /// <summary>画面を閉じる前に保存する。</summary>
        public SaveResult Save()
        {
            // Is保存可能 is cleared by EmployeeModifiedEventHandler when a calculation result arrives
            // after this employee was removed, so the dialog then closes without writing anything.
            if (!FuyoInputDialogModel.Is保存可能)
            {
                // 保存不可能（従業員が退職した）場合
                return SaveResult.NotSaved;
            }

            // The spouse-name check runs before the dependant-name check and before the dirty
            // check, so a name clash blocks closing even when nothing was edited. Canceled makes
            // the view's OK handler return and leaves the window open.
            if (FuyoInputDialogModel.IsHaigushaSameName() == true)
            {
                MessageUtil.MSG027();
                return SaveResult.Canceled;
            }

            //親族情報入力で、配偶者名と親族情報入力（退職手当関係を含む。)の氏名が同じ場合
            if (FuyoInputDialogModel.IsFuyoshinzokuSameName() == true)
            {
                MessageUtil.MSG026();
                return SaveResult.Canceled;
            }


            // 変更がないので保存しない
            if (!FuyoInputDialogModel.IsDirty)
            {
                return SaveResult.NotSaved;
            }

            try
            {
                // When the model refuses to save, Canceled keeps the window open for correction,
                // and none of the label updates below run.
                if (!FuyoInputDialogModel.Save())
                {
                    return SaveResult.Canceled;
                }

                OperationLogger.WriteFrequencyOfUseLog(OperationLogger.DISPID_扶養控除等情報入力_保存);

                FuyoInputDialogModel.Show人数();

                //前年度情報取込からくると、合成データの再計算がされていないので
                //年税額計算が「未完了」のままになってしまう。
                if (!FuyoInputDialogModel.HasCalculated)
                {
                    FuyoInputDialogModel.SetLabelSL120();  //SK832V7対応：年調処理状況
                    return SaveResult.Saved;
                }

                // 年末調整済の場合の処理
                if (FuyoInputDialogModel.ShouldCalculateAnnualIncome())
                {
                    MessageBoxResult r = MessageUtil.Instance.MSG002(View as System.Windows.Window);

                    if (r == MessageBoxResult.Yes)
                    {
                        ShinkokushoModelBase.CalcResult result = FuyoInputDialogModel.CalculateAnnualIncome();
                        if (result == ShinkokushoModelBase.CalcResult.CantCalculate)
                        {
                            MessageUtil.Instance.MSG016(View as System.Windows.Window);
                            FuyoInputDialogModel.NotDoneCalculateAnnualIncome();
                        }
                    }
                    else
                    {
                        if (FuyoInputDialogModel.EmployeeModel.HasRemoved)
                        {
                            return SaveResult.NotSaved;
                        }

                        FuyoInputDialogModel.NotDoneCalculateAnnualIncome();
                    }
                }
                else
                {
                    //年税額計算が済んでいても、年税額計算済メッセージを表示するとは限らない
                    if (FuyoInputDialogModel.CheckNenzeigakuChangeOperation())
                    {
                        // SL108 is applied only when CheckNenzeigakuChangeOperation reports true,
                        // while SL102 below runs on every pass through this branch.
                        FuyoInputDialogModel.SetSL108();  //給与シートの年税額を計算シートと連動させる
                    }
                    FuyoInputDialogModel.SetSL102();  //SK832V2対応：「年調済み」時の挙動
                }

                //給与情報シートのラベルを更新。
                FuyoInputDialogModel.SetLabelSL115();  //SK832V7対応：役職員区分
                FuyoInputDialogModel.SetLabelSL116();
                FuyoInputDialogModel.SetLabelSL119();  //SK832V7対応：本年調整控除額等
                FuyoInputDialogModel.SetLabelSL120();  //SK832V7対応：年調処理状況

            }
            catch (Exception e)
            {
                Logger.Instance.Error(e.Message, e);
                MessageUtil.Instance.MSG910("扶養親族入力");
                System.Environment.Exit(0);
                
                return SaveResult.NotSaved;
            }

            return SaveResult.Saved;
        }

        /// <summary>画面を閉じる前に破棄した時の処理。</summary>
        public void Cancel()
        {
            FuyoInputDialogModel.Cancel();
        }
        #region ヘルプ関連

        public void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.扶養控除等情報入力);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_扶養控除等情報入力);
        }

        /// <summary>
        /// Receives the absolute URI that the view takes from a hyperlink's RequestNavigate event.
        /// </summary>
        public void NavigateUrl(string url)
        {
            HelpManager.Instance.ShowWebHelpByUrl(url);
        }
        #endregion ヘルプ関連
        
        #region 扶養親族関連
        
        #region データ行追加
        /// <summary>
        /// Dependant-row changes refresh the counts with Show人数. The retirement-allowance row
        /// operations further down do not.
        /// </summary>
        public void AddDependent()
        {
            FuyoInputDialogModel.AddDependent();
            FuyoInputDialogModel.Show人数();
        }
        #endregion データ行追加

        #region データ行挿入
        /// <summary>
        /// Does nothing without a selection. Otherwise the selected record's DataItem becomes the
        /// DependantModel that is passed to the model, and the model decides where the new row goes
        /// relative to it.
        /// </summary>
        public void InsertDependent()
        {
            if (View.SelectedRecord == null)
            { return; }

            var dataRecord = View.SelectedRecord as Infragistics.Windows.DataPresenter.DataRecord;
            DependantModel Selecteddependent = dataRecord.DataItem as DependantModel;

            FuyoInputDialogModel.InsertDependent(Selecteddependent);
            FuyoInputDialogModel.Show人数();
        }
        #endregion データ行挿入

        #region データ行削除
        public void DeleteDependent()
        {
            if (View.SelectedRecord == null)
            { return; }

            var dataRecord = View.SelectedRecord as Infragistics.Windows.DataPresenter.DataRecord;
            DependantModel Selecteddependent = dataRecord.DataItem as DependantModel;

            // The confirmation shows the selected dependant's name, and only a Yes answer deletes
            // the row and recounts.
            MessageBoxResult res = MessageUtil.Instance.FuyoInputDialog_G003(Selecteddependent.Name);
            if (res == MessageBoxResult.Yes)
            {
                FuyoInputDialogModel.DeleteDeleteDependent(Selecteddependent);
                FuyoInputDialogModel.Show人数();
            }
        }
        #endregion データ行削除

        #endregion  扶養親族関連

        #region 退職手当等がある扶養親族関連

        #region データ行追加
        public void AddDepRetirement()
        {
            FuyoInputDialogModel.AddDepRetirement();
        }
        #endregion データ行追加

        #region データ行挿入
        public void InsertDepRetirement()
        {
            if (View.SelectedRecordDepRetirement == null)
            { return; }

            var dataRecord = View.SelectedRecordDepRetirement as Infragistics.Windows.DataPresenter.DataRecord;
            DepRetirementModel _selectedDepRetirement = dataRecord.DataItem as DepRetirementModel;

            FuyoInputDialogModel.InsertDepRetirement(_selectedDepRetirement);
        }
        #endregion データ行挿入

        #region データ行削除
        public void DeleteDepRetirement()
        {
            if (View.SelectedRecordDepRetirement == null)
            { return; }

            var dataRecord = View.SelectedRecordDepRetirement as Infragistics.Windows.DataPresenter.DataRecord;
            DepRetirementModel _selectedDepRetirement = dataRecord.DataItem as DepRetirementModel;

            // Same confirm-then-delete pattern as DeleteDependent, but it uses the
            // retirement-allowance message and does not recount.
            MessageBoxResult res = MessageUtil.Instance.FuyoInputDialogDepRetirement_G003(_selectedDepRetirement.Name);
            if (res == MessageBoxResult.Yes)
            {
                FuyoInputDialogModel.DeleteDepRetirement(_selectedDepRetirement);
            }
        }
        #endregion データ行削除
        #endregion 退職手当等がある扶養親族関連

        // View -> Presenter
        public void Edit()
        {
            FuyoInputDialogModel.Show人数();
        }

        public void EnableDisableDependentButtons()
        {
            FuyoInputDialogModel.EnableDisable扶養親族ボタン(View.SelectedRecord != null);
        }

        public void EnableDisableDepRetirementButtons()
        {
            FuyoInputDialogModel.EnableDisable退職扶養親族ボタン(View.SelectedRecordDepRetirement != null);
        }
        #endregion

        private IEventAggregator EventAggregator { get; set; }

        #region パブリックメソッド

        /// <summary>
        /// Subscribing in the constructor means events can arrive before View and
        /// FuyoInputDialogModel are assigned.
        /// </summary>
        public FuyoInputDialogPresenter(IEventAggregator eventAggregator)
        {
            this.EventAggregator = eventAggregator;

            this.SubscribeEvents();
        }

        #endregion パブリックメソッド

        #region プロテクテッドメソッド

        #region イベント設定

        /// <summary>
        /// Because this virtual method runs from the base constructor, a derived override executes
        /// before the derived class's own constructor body.
        /// </summary>
        protected virtual void SubscribeEvents()
        {
            EventAggregator.GetEvent<DataModifiedEvent>().Subscribe(DataModifiedEventHandler);
        }

        #endregion イベント設定

        #endregion プロテクテッドメソッド

        #region プライベートメソッド

        #region EventAggregatorイベント

        /// <summary>
        /// Only Employee and PaymentRule kinds are handled; every other DataKind is ignored. The 0
        /// argument passed to each handler is not read by it.
        /// </summary>
        private void DataModifiedEventHandler(DataModifiedEventArgs args)
        {
            switch (args.Kind)
            {
                case DataKind.Employee:
                    EmployeeModifiedEventHandler(0);
                    break;

                case DataKind.PaymentRule:
                    this.PaymentRuleModifiedEventHandler(0);
                    break;
            }
        }

        /// <summary>
        /// The null guard covers events that arrive before the model or its employee is attached.
        /// The membership test is by Id against the employee's Parent collection.
        /// </summary>
        protected virtual void EmployeeModifiedEventHandler(int dumy)
        {
            if (FuyoInputDialogModel == null || FuyoInputDialogModel.EmployeeModel == null)
            {
                return;
            }

            // Saving is blocked only when this dialog's employee is no longer in its parent
            // collection.
            if (!FuyoInputDialogModel.EmployeeModel.Parent.Contains(FuyoInputDialogModel.EmployeeModel.Id))
            {
                FuyoInputDialogModel.Is保存可能 = false;
            }
        }

        /// <summary>
        /// Reloads 給与規定 whenever payment rules change. This path has no null guard, so the model
        /// must be assigned before such an event is published.
        /// </summary>
        protected virtual void PaymentRuleModifiedEventHandler(int dummy)
        {
            FuyoInputDialogModel.Load給与規定();
        }
        
        #endregion

        #endregion プライベートメソッド
    }
}
