using System;
using System.Linq.Expressions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// 印刷ヘッダーフッターモデル: the title, company name, creation date and page numbering
    /// printed on every page, as set in the header/footer panel.
    /// </summary>
    public class HeaderFooterModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Null when the parameterless constructor is used; the master data and the presenter
        /// are then left alone.
        /// </summary>
        protected IUnityContainer localContainer;

        /// <summary>
        /// While true, setters raise no change notifications.
        /// </summary>
        protected bool protectsPropertyChanged;

        protected string _title;
        protected bool _outputsPageNo;
        protected int _pageNoOffset;
        protected bool _outputs事業所名;
        protected bool _outputsDate;
        protected DateType _dType;
        protected DateTime _specificDate;
        protected string _事業所名;

        /// <summary>
        /// Set from the payment rule in UpdateMasterModelAttribute; 印刷日 is formatted with it.
        /// </summary>
        private CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分 _日付の表示形式 =
            CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦;

        public HeaderFooterModel()
        {
            _title = string.Empty;
            _事業所名 = string.Empty;
            _specificDate = DateTime.Today;
            _outputsDate = true;
            _outputsPageNo = true;
            _outputs事業所名 = true;
            _pageNoOffset = 1;
            _dType = DateType.本日;

            // Every change of a printed value rebuilds the preview.
            this.PropertyChanged += this.NotifyHeaderFooterModelChanged;
        }

        public HeaderFooterModel(IUnityContainer container)
            : this()
        {
            localContainer = container;
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value) return;
                _title = value;
                this.RaiseNotifyPropertyChanged(() => Title);
            }
        }

        public bool OutputsPageNo
        {
            get { return _outputsPageNo; }
            set
            {
                if (_outputsPageNo == value) return;
                _outputsPageNo = value;
                this.RaiseNotifyPropertyChanged(() => OutputsPageNo);
            }
        }

        /// <summary>
        /// Number printed on the first page. SelectablePrintModel adds the zero-based page index.
        /// </summary>
        public int PageNoOffset
        {
            get { return _pageNoOffset; }
            set
            {
                if (_pageNoOffset == value) return;
                _pageNoOffset = value;
                this.RaiseNotifyPropertyChanged(() => PageNoOffset);
            }
        }

        public bool Outputs事業所名
        {
            get { return _outputs事業所名; }
            set
            {
                if (_outputs事業所名 == value) return;
                _outputs事業所名 = value;
                this.RaiseNotifyPropertyChanged(() => Outputs事業所名);
            }
        }

        public bool OutputsDate
        {
            get { return _outputsDate; }
            set
            {
                if (_outputsDate == value) return;
                _outputsDate = value;
                this.RaiseNotifyPropertyChanged(() => OutputsDate);
            }
        }

        public DateType DateType
        {
            get { return _dType; }
            set
            {
                if (_dType == value) return;
                _dType = value;
                this.RaiseNotifyPropertyChanged(() => DateType);
                this.RaiseNotifyPropertyChanged(() => 印刷日);
            }
        }

        public DateTime SpecificDate
        {
            get { return _specificDate; }
            set
            {
                if (_specificDate == value) return;
                _specificDate = value;
                this.RaiseNotifyPropertyChanged(() => SpecificDate);
                this.RaiseNotifyPropertyChanged(() => 印刷日);
            }
        }

        public string 事業所名
        {
            get { return _事業所名; }
            set
            {
                _事業所名 = value;
                this.RaiseNotifyPropertyChanged(() => 事業所名);
            }
        }

        /// <summary>
        /// The creation date as printed: today, or the given day, in the date form of the payment
        /// rule, e.g. "R06/04/01 作成".
        /// </summary>
        public string 印刷日
        {
            get
            {
                DateTime printDate = this.DateType == DateType.指定日 ? this.SpecificDate : DateTime.Today;
                return string.Format("{0} 作成",
                    CommonBizLogic.日付を文字列で表現する(printDate, _日付の表示形式, true, true));
            }
        }

        public void SuspendPropertyChanged()
        {
            protectsPropertyChanged = true;
        }

        public void ResumePropertyChanged()
        {
            protectsPropertyChanged = false;
        }

        protected void RaiseNotifyPropertyChanged<T>(Expression<Func<T>> expression)
        {
            if (protectsPropertyChanged == false)
            {
                this.NotifyPropertyChanged(expression);
            }
        }

        /// <summary>
        /// マスター情報反映: the company name and the date form from the payroll program.
        /// </summary>
        protected virtual void UpdateMasterModelAttribute()
        {
            if (this.localContainer == null) return;

            var service = localContainer.Resolve<IKyuyoWPFPrintService>();
            var master = service.GetCommonMasterContainerData();
            var rule = service.GetPaymentRuleData();
            if (rule != null)
            {
                _日付の表示形式 = rule.日付の表示形式;
            }
            事業所名 = master != null && master.CompanyInfo != null ? master.CompanyInfo.社名 : string.Empty;
            RaiseNotifyPropertyChanged(() => 印刷日);
        }

        public virtual void LoadConfig()
        {
        }

        public virtual void SaveToConfigFile()
        {
        }

        protected virtual void NotifyHeaderFooterModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.localContainer != null)
            {
                this.localContainer.Resolve<PrintViewPresenter>().UpdateConfiguration();
            }
        }
    }
}
