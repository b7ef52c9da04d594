/*
 * Backs the annual tax calculation dialog. It holds the selected aggregation range (Term) and
 * shows it as three radio-button booleans that exclude one another. It also wraps the employee
 * grid view model, so that the calculate button's enabled state and tooltip follow whether any
 * employee is checked. The presenter builds it with the grid view model, then calls Initialize to
 * load the saved range from CommonMasterModel, and later calls SetInitializeSelectedEmployees to
 * pre-check the employees passed in.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.NenzeigakuDialog.Models
{
    public class NenzeigakuDialogViewModel : NotifyPropertyChangedObject
    {
        #region フィールド

        /// <summary>算出対象区分</summary>
        private CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 _term;

        /// <summary>ローカルUnityコンテナ</summary>
        private IUnityContainer _localContainer;
        /// <summary>従業員グリッドビューモデル</summary>
        private EmployeeGridViewModel _empViewModel;
        #endregion

        #region プロパティ
      
        #region 集計範囲表示用プロパティ

        /// <summary>
        /// Setting the value it already holds does nothing. A new value raises change notices for
        /// the three radio booleans only, not for Term itself, so bindings should go through those
        /// booleans.
        /// </summary>
        public CommonMasterContainerData.SalaryPaymentRule.集計範囲区分 Term
        {
            get { return _term; }
            set
            {
                if (value != _term)
                {
                    _term = value;
                    NotifyTermsChanged();
                }
            }
        }

        /// <summary>
        /// Setting false is ignored, because a radio group unchecks the old button by setting the
        /// new one true, and that setter moves Term. The extra NotifyTermsChanged call repeats the
        /// notices already raised by Term when the value changed, and still raises them when it did
        /// not.
        /// </summary>
        public bool IsBackTermChecked
        {
            get { return Term == CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.十二月から十一月; }
            set 
            {
                if (value)
                {
                    Term = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.十二月から十一月;
                    NotifyTermsChanged();
                }
            }
        }

        /// <summary>
        /// Works like IsBackTermChecked: true selects 一月から十二月, and false is ignored.
        /// </summary>
        public bool IsNormalTermChecked
        {
            get { return Term == CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.一月から十二月; }
            set
            {
                if (value)
                {
                    Term = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.一月から十二月;
                    NotifyTermsChanged();
                }
            }
        }

        /// <summary>
        /// Works like IsBackTermChecked: true selects 二月から一月, and false is ignored.
        /// </summary>
        public bool IsForwardTermChecked
        {
            get { return Term == CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.二月から一月; }
            set
            {
                if (value)
                {
                    Term = CommonMasterContainerData.SalaryPaymentRule.集計範囲区分.二月から一月;
                    NotifyTermsChanged();
                }
            }
        }
        #endregion

        /// <summary>従業員グリッドビューモデル</summary>
        public EmployeeGridViewModel EmpGridViewModel
        {
            get { return _empViewModel; }
        }

        /// <summary>年税額算出ボタンの活性</summary>
        public bool IsEnableCalculateButton
        {
            // Reads the grid's ExistsSelectedItem directly. Bindings learn of changes only because
            // EmployeeViewModel_PropertyChanged relays that property's change notice.
            get { return _empViewModel.ExistsSelectedItem; }
        }

        /// <summary>年税額算出ボタンツールチップの内容</summary>
        public string CalculateButtonToolTip
        {
            // Follows IsEnableCalculateButton, so it needs the same relayed notice to refresh. For
            // example, the first checked employee turns the text into the calculate message.
            get { return (IsEnableCalculateButton) ? "選択された従業員の年税額を算出します" : "従業員を選択してください"; }
        }

        #endregion

        #region コンストラクタ
      
        /// <summary>
        /// 引数で取った従業員グリッドビューモデルを保持し、そのプロパティ変更を監視する。
        /// </summary>
        public NenzeigakuDialogViewModel(IUnityContainer container, EmployeeGridViewModel employeeGridModel)
        {
            _localContainer = container;

            _empViewModel = employeeGridModel;
            // Removing the handler before adding it keeps it from being attached twice if the same
            // handler is already registered on this grid view model.
            _empViewModel.PropertyChanged -= EmployeeViewModel_PropertyChanged;
            _empViewModel.PropertyChanged += EmployeeViewModel_PropertyChanged;
        }
        #endregion

        #region Public メソッド

        public void Initialize()
        {
            // CommonMasterModel is resolved on each call, so Initialize reflects the range
            // currently held by the container's model instance.
            CommonMasterModel commonModel = _localContainer.Resolve<CommonMasterModel>();

            //集計範囲設定すべて をモデルから反映
            Term = commonModel.PaymentRule.集計範囲;
        }
        #endregion
      
        #region ビューからのタイミングで処理するメソッド

        /// <summary>
        /// 選択状態の初期化を行う
        /// </summary>
        internal void SetInitializeSelectedEmployees(IEnumerable<EmployeeModel> initialSelections)
        {
            //初期選択指定されているEmployeeを全員チェックONにする
            foreach (var empItem in _empViewModel.Items)
            {
                // Matches by Id. Rows whose Id is found are checked, and all other rows keep their
                // current state; none are unchecked. initialSelections is scanned once per grid
                // row. A null argument throws once the grid has any row.
                var match = initialSelections.FirstOrDefault(e => e.Id == empItem.Id);
                if (match != null)
                {
                    empItem.IsChecked = true;
                }
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 従業員グリッドビューモデルプロパティ変更時
        /// </summary>
        private void EmployeeViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            EmployeeGridViewModel viewModel = sender as EmployeeGridViewModel;
            // The name comes from an expression rather than a string literal. Renaming
            // ExistsSelectedItem therefore keeps this comparison working. Notices for any other
            // grid property are ignored.
            string name = PropertySupport.ExtractPropertyName(() => viewModel.ExistsSelectedItem);
            if (e.PropertyName == name)
            {
                //年税額算出ボタンの活性のバインドソース 更新
                this.NotifyPropertyChanged(() => IsEnableCalculateButton);
                //年税額算出ボタンツールチップの内容のバインドソース 更新
                this.NotifyPropertyChanged(() => CalculateButtonToolTip);
            }
        }
        #endregion

        #region 通知メソッド

        /// <summary>
        /// 集計範囲変更時通知
        /// </summary>
        private void NotifyTermsChanged()
        {
            //チェック状態 更新
            this.NotifyPropertyChanged(() => IsBackTermChecked);
            // All three are raised together, because one change of Term flips two of them: the old
            // choice becomes false and the new one true.
            this.NotifyPropertyChanged(() => IsNormalTermChecked);
            this.NotifyPropertyChanged(() => IsForwardTermChecked);
        }
        #endregion
    }
}
