using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using AttachDestination = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination;

namespace Obtato.Kyuyo.Nencho.Modules.KihaishoKojo.KihaishoKojoView.Models
{
    /// <summary>
    /// View model of the basic, spouse and income amount adjustment deduction form. The entries
    /// live in KihaishoKojoShinkokusho; the deductions shown are the year-end figures of the
    /// payroll program (NenchoSummaryData) as the year-end rules of NenchoMeisaiIchiranBizLogic
    /// admit them, by the employee's income.
    /// </summary>
    public class KihaishoKojoViewModel : ShinkokushoModelBase
    {
        protected IUnityContainer _container;

        public KihaishoKojoViewModel(IUnityContainer container,
                                     IEventAggregator eventAggregator,
                                     EmployeeModel employeeModel,
                                     CommonMasterModel commonMasterModel,
                                     LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employeeModel, commonMasterModel, labelFilterModelCollection)
        {
            _container = container;
        }

        public KihaishoKojoShinkokushoModel KihaishoKojoShinkokusho { get; set; }

        public bool IsInLoading { get; set; }

        #region 控除額

        public decimal 基礎控除額
        {
            get { return NenchoMeisaiIchiranBizLogic.Get基礎控除額(EmployeeModel, EmployeeModel.NenchoSummaryData); }
        }

        public decimal 配偶者控除額
        {
            get { return NenchoMeisaiIchiranBizLogic.Get配偶者の控除額(EmployeeModel); }
        }

        public decimal 配偶者特別控除額
        {
            get { return NenchoMeisaiIchiranBizLogic.Get配偶者特別控除額(EmployeeModel, EmployeeModel.NenchoSummaryData); }
        }

        public decimal 所得金額調整控除額
        {
            get { return NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(EmployeeModel, CommonMasterModel.NenchoYear); }
        }

        #endregion

        #region 配偶者

        private FuyoKojoShinkokushoContainerData.SpouseInfoData SpouseInfo
        {
            get { return EmployeeModel.FuyoKojoShinkokushoContainerData.SpouseInfo; }
        }

        public string 配偶者の氏名
        {
            get { return KihaishoKojoShinkokusho.基配所控除.Has配偶者 ? SpouseInfo.Name : string.Empty; }
        }

        public string 配偶者のフリガナ
        {
            get { return KihaishoKojoShinkokusho.基配所控除.Has配偶者 ? SpouseInfo.Kana : string.Empty; }
        }

        #endregion

        #region [Load / Save]

        /// <summary>
        /// Shows the employee's form afresh.
        /// </summary>
        public virtual void Load(EmployeeModel employeeModel)
        {
            EmployeeModel = employeeModel;
            KihaishoKojoShinkokusho = new KihaishoKojoShinkokushoModel(EmployeeModel, CommonMasterModel);
            KihaishoKojoShinkokusho.基配所控除.PropertyChanged += (s, e) => SetIsDirty();

            EmployeeModel.LoadShinkokushoEmployeeInfo();
            EmployeeModel.LoadFuyoKojoShinkokusho();

            // Property changes raised while loading make nothing dirty.
            IsInLoading = true;
            try
            {
                KihaishoKojoShinkokusho.Load();
            }
            finally
            {
                IsDirty = false;
                IsInLoading = false;
            }
            NotifyPropertyChanged(string.Empty);
        }

        /// <summary>
        /// The user's sticky notes on this form; the sticky-note layer asks for them when it binds.
        /// </summary>
        public void LoadFusenModel()
        {
            // The show or hide choice is kept across employees; the first form shows the notes.
            bool isShowFusen = (FusenModel == null || FusenModel.IsShowFusen);
            FusenModel = new FusenModel();
            FillFusenModel(FusenModel, AttachDestination.HaigushaKojo);
            FusenModel.IsShowFusen = isShowFusen;
        }

        /// <summary>
        /// Stores the form when its incomes were changed, then the sticky notes.
        /// </summary>
        public virtual void Save()
        {
            EmployeeModel.SavePortalEmployeeContainer();

            if (KihaishoKojoShinkokusho.UpdateContainerIfValueChanged() || IsDirty)
            {
                StoreForm();
            }

            if (fusenModel != null)
            {
                UpdateFusenModel(fusenModel, AttachDestination.HaigushaKojo);
            }
            IsDirty = false;
        }

        /// <summary>
        /// Stores the form as it is, spouse settings included (after ReloadNenchoSummaryData).
        /// </summary>
        public virtual void ForceSave()
        {
            StoreForm();
            IsDirty = false;
        }

        private void StoreForm()
        {
            KihaishoKojoShinkokusho.Save();
            // The year-end figures are read anew after the form changed.
            EmployeeModel.NenchoSummaryData = null;
            SetLabelSL102(AttachDestination.HaigushaKojo);
            SetLabelSL108();
            SetLabelSL115();
            SetLabelSL116();
        }

        /// <summary>
        /// Hands all entries to the payroll program, lets it recalculate, and shows the year-end
        /// figures that follow.
        /// </summary>
        public virtual void ReloadNenchoSummaryData()
        {
            KihaishoKojoShinkokusho.UpdateContainer();
            EmployeeModel.LoadNenchoSummaryData();
            NotifyPropertyChanged(() => 基礎控除額);
            NotifyPropertyChanged(() => 配偶者控除額);
            NotifyPropertyChanged(() => 配偶者特別控除額);
            NotifyPropertyChanged(() => 所得金額調整控除額);
        }

        /// <summary>
        /// Reads the dependants again, after the dependant dialog changed them.
        /// </summary>
        public virtual void Reload扶養親族情報()
        {
            EmployeeModel.LoadFuyoKojoShinkokusho();
            KihaishoKojoShinkokusho.基配所控除.所得金額調整控除 =
                new KihaishoKojoManagedBiz().Get所得金額調整(EmployeeModel, CommonMasterModel.NenchoYear);
            KihaishoKojoShinkokusho.基配所控除.NotifyAll();
            NotifyPropertyChanged(() => 配偶者の氏名);
            NotifyPropertyChanged(() => 配偶者のフリガナ);
        }

        #endregion

        /// <summary>
        /// An entry changed: the form is dirty until saved, also if the value is changed back.
        /// </summary>
        protected virtual void SetIsDirty()
        {
            if (!IsInLoading)
            {
                IsDirty = IsDirty || KihaishoKojoShinkokusho.IsUpdated();
            }
        }
    }
}
