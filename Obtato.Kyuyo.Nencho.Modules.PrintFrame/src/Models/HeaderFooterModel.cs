/*
 * Holds the header and footer print settings: title, page numbering, 事業所名, 印刷日 and related
 * visibility. It raises change notifications for them through RaiseNotifyPropertyChanged. The
 * constructor subscribes the model's own PropertyChanged to NotifyHeaderFooterModelChanged, which
 * asks the container's PrintViewPresenter to update its configuration. As a result, a notified
 * property write can refresh the print view. SuspendPropertyChanged and ResumePropertyChanged
 * bracket batches of writes to hold these notifications back. UpdateMasterModelAttribute loads
 * 事業所名, the year and the date display format from CommonMasterModel. LoadConfig and
 * SaveToConfigFile do nothing here and are left for subclasses.
 */
using System;
using System.Windows;
using System.Linq.Expressions;

using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

using Obtato.Kyuyo.DataContract;

using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 印刷ヘッダーフッターモデル
    /// </summary>
    public class HeaderFooterModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// 和暦書式
        /// </summary>
        private const string _和暦書式 = "ERA_YMD";

        /// <summary>
        /// 西暦書式
        /// </summary>
        private const string _西暦書式 = "YMD";

        /// <summary>
        /// Both limits are copied from KyuyoPrintUtil once, when the class is first used.
        /// </summary>
        public static readonly DateTime MinDate = KyuyoPrintUtil.MinDate;

        public static readonly DateTime MaxDate = KyuyoPrintUtil.MaxDate;

        #region フィールド
        protected Visibility _isSettingVisibility;

        protected Visibility _isReportTitleVisiblilty;

        protected Visibility _isPageNumberVisiblilty;

        protected Visibility _isCompanyNameVisiblity;

        protected Visibility _isPrintDateVisiblity;

        protected bool _is和暦;

        protected IUnityContainer localContainer;

        /// <summary>
        /// When true, RaiseNotifyPropertyChanged drops notifications, which also suppresses the
        /// presenter refresh.
        /// </summary>
        protected bool protectsPropertyChanged;
        #endregion

        /// <summary>
        /// The parameterless constructor runs first, so localContainer is still null while defaults
        /// are set. The handler skips the presenter call while it is null.
        /// </summary>
        public HeaderFooterModel(IUnityContainer _container)
            : this()
        {
            localContainer = _container;
        }

        #region フィールド
        protected bool _is順序Displayed;
        
        protected bool _is年調年度Displayed;

        #endregion

        protected string settingHeaderName = string.Empty;

        /// <summary>
        /// Fields are written directly rather than through properties, so setting these defaults
        /// raises no notifications. The page number offset starts at 1, the title limit at 60, and
        /// the date type at 本日.
        /// </summary>
        public HeaderFooterModel()
        {
            AllVisibility = Visibility.Collapsed;
            _title = string.Empty;
            _事業所名 = string.Empty;
            _specificDate = DateTime.Now;
            _outputsDate = true;
            _outputsPageNo = true;
            _outputs事業所名 = true;
            _pageNoOffset = 1;
            _dType = DateType.本日;
            _is順序Displayed = true;
            _is年調年度Displayed = true;
            maxByteCountTitle = 60;
            settingHeaderName = "タイトル／ページ番号等を設定しましょう";

            // From here on, every PropertyChanged event on this model also triggers
            // NotifyHeaderFooterModelChanged.
            this.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(
                this.NotifyHeaderFooterModelChanged);
        }

        /// <summary>
        /// Write-only shortcut that sets all five visibility fields at once; it raises no
        /// notification.
        /// </summary>
        public Visibility AllVisibility
        {
            set
            {
                _isSettingVisibility = value;
                _isReportTitleVisiblilty = value;
                _isPageNumberVisiblilty = value;
                _isCompanyNameVisiblity = value;
                _isPrintDateVisiblity = value;
            }
        }

        #region 各種表示設定プロパティ
        public Visibility IsSettingVisibility
        {
            get
            {
                return _isSettingVisibility;
            }
            set
            {
                _isSettingVisibility = value;
            }
        }

        public Visibility IsReportTitleVisiblilty
        {
            get
            {
                return _isReportTitleVisiblilty;
            }
            set
            {
                _isReportTitleVisiblilty = value;
            }
        }

        public Visibility IsPageNumberVisiblilty
        {
            get
            {
                return _isPageNumberVisiblilty;
            }
            set
            {
                _isPageNumberVisiblilty = value;
            }
        }

        public Visibility IsCompanyNameVisiblity
        {
            get
            {
                return _isCompanyNameVisiblity;
            }
            set
            {
                _isCompanyNameVisiblity = value;
            }
        }

        public Visibility IsPrintDateVisiblity
        {
            get
            {
                return _isPrintDateVisiblity;
            }
            set
            {
                _isPrintDateVisiblity = value;
            }
        }
        #endregion

        public string SettingHeaderName
        {
            get
            {
                return settingHeaderName;
            }
            set
            {
                settingHeaderName = value;
            }
        }

        /// <summary>
        /// An equal value returns early, so rewriting the same title causes no notification and no
        /// presenter refresh. The same pattern is used by the other notifying setters below.
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (_title == value)
                {
                    return;
                }

                _title = value;
                this.RaiseNotifyPropertyChanged(() => Title);
            }
        }

        public bool OutputsPageNo
        {
            get
            {
                return _outputsPageNo;
            }
            set
            {
                if (_outputsPageNo == value)
                {
                    return;
                }

                _outputsPageNo = value;
                this.RaiseNotifyPropertyChanged(() => OutputsPageNo);
            }
        }

        public int PageNoOffset
        {
            get
            {
                return _pageNoOffset;
            }
            set
            {
                if (_pageNoOffset == value)
                {
                    return;
                }

                _pageNoOffset = value;
                this.RaiseNotifyPropertyChanged(() => PageNoOffset);
            }
        }

        public bool Outputs事業所名
        {
            get
            {
                return _outputs事業所名;
            }
            set
            {
                if (_outputs事業所名 == value)
                {
                    return;
                }

                _outputs事業所名 = value;
                this.RaiseNotifyPropertyChanged(() => Outputs事業所名);
            }
        }

        public bool OutputsDate
        {
            get
            {
                return _outputsDate;
            }
            set
            {
                if (_outputsDate == value)
                {
                    return;
                }

                _outputsDate = value;
                this.RaiseNotifyPropertyChanged(() => OutputsDate);
            }
        }

        /// <summary>
        /// 印刷日 is also notified because its text depends on the date type.
        /// </summary>
        public DateType DateType
        {
            get
            {
                return _dType;
            }

            set
            {
                if (_dType == value)
                {
                    return;
                }

                _dType = value;
                this.RaiseNotifyPropertyChanged(() => DateType);
                this.RaiseNotifyPropertyChanged(() => 印刷日);
            }
        }

        public DateTime SpecificDate
        {
            get
            {
                return _specificDate;
            }
            set
            {
                if (_specificDate == value)
                {
                    return;
                }

                _specificDate = value;
                this.RaiseNotifyPropertyChanged(() => SpecificDate);
                // 印刷日 is re-notified because a specified date feeds its text when DateType is 指定日.
                this.RaiseNotifyPropertyChanged(() => 印刷日);
            }
        }

        /// <summary>
        /// There is no equality check, so every write notifies, even with an unchanged name.
        /// </summary>
        public string 事業所名
        {
            get
            {
                return _事業所名;
            }
            set
            {
                _事業所名 = value;
                this.RaiseNotifyPropertyChanged(() => 事業所名);
            }
        }

        /// <summary>
        /// Resolves a selector from the container on each access. It therefore needs the container
        /// constructor, because localContainer is null after the parameterless one.
        /// </summary>
        protected virtual IEmployeeSelector EmployeeSelector
        {
            get
            {
                return localContainer.Resolve<IEmployeeSelector>();
            }
        }

        public string 順序
        {
            get
            {
                return string.Format("順序：{0}", EmployeeSelector.SortMethod.ToString(true));
            }
        }

        public bool Is順序Displayed
        {
            get
            {
                return _is順序Displayed;
            }
            set
            {
                _is順序Displayed = value;
            }
        }

        public bool Is年調年度Displayed
        {
            get
            {
                return _is年調年度Displayed;
            }
            set
            {
                _is年調年度Displayed = value;
            }
        }

        private long _年調年度;

        public string 年調年度
        {
            get 
            {
             // Builds 31 December of the stored year. DateTime requires a year from 1 to 9999, so
             // UpdateMasterModelAttribute must have loaded the year before this getter is read.
             var NenchoDate = new DateTime((int)_年調年度, 12, 31);
             return string.Format("年調年度：{0}年度", CommonBizLogic.年を文字列で表現する(NenchoDate, _日付の表示形式)); 
            }
        }

        public string 印刷日
        {
            get
            {
                // Only DateType 指定日 uses SpecificDate; any other type uses the current time on
                // each read. The result is formatted with the master date display format and
                // followed by 作成.
                DateTime printDate = this.DateType == DateType.指定日 ?
                    this.SpecificDate : DateTime.Now;
                return string.Format("{0} 作成",
                    CommonBizLogic.日付を文字列で表現する (printDate, _日付の表示形式, true, true));
            }
        }

        /// <summary>
        /// Set to 60 by the parameterless constructor; it is exposed through MaxByteCountTitle and
        /// raises no notification.
        /// </summary>
        protected int maxByteCountTitle;

        private CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分 _日付の表示形式;        

        public int MaxByteCountTitle
        {
            get
            {
                return maxByteCountTitle;
            }
            set {
                maxByteCountTitle = value;
            }
        }
    
        #region ローカル変数
        /// <summary>
        /// フッター用タイトル
        /// </summary>
        protected string _title;
        protected bool _outputsPageNo;
        protected int _pageNoOffset;
        protected bool _outputs事業所名;
        protected bool _outputsDate;

        protected DateType _dType;

        protected DateTime _specificDate;

        protected string _事業所名;
        #endregion
        public string DateFormat
        {
            get
            {
                // Returns ERA_YMD when UpdateMasterModelAttribute found the 和暦 display format, and
                // YMD otherwise, including before any master data is loaded.
                return _is和暦 == false ? _西暦書式 : _和暦書式;
            }
        }

        /// <summary>
        /// Holds notifications back until ResumePropertyChanged. Notifications suppressed in the
        /// meantime are not replayed on resume.
        /// </summary>
        public void SuspendPropertyChanged()
        {
            protectsPropertyChanged = true;
        }

        public void ResumePropertyChanged()
        {
            protectsPropertyChanged = false;
        }

        /// <summary>
        /// This is the single gate used by every notifying setter here and in subclasses, so
        /// suspension covers all of them.
        /// </summary>
        protected void RaiseNotifyPropertyChanged<T>(Expression<Func<T>> expression)
        {
            if (protectsPropertyChanged == false)
            {
                this.NotifyPropertyChanged(expression);
            }
        }

        /// <summary>
        /// マスター情報反映
        /// </summary>
        protected virtual void UpdateMasterModelAttribute()
        {
            // Does nothing when the model was built without a container. The fields are assigned
            // before 年調年度 and 印刷日 are notified, so handlers see the new year and format. Writing
            // 事業所名 through its property raises its own notification.
            if (this.localContainer != null)
            {
                var masterModel = localContainer.Resolve<CommonMasterModel>();
                masterModel.Load();
                事業所名 = masterModel.CompanyName;
                _年調年度 = masterModel.NenchoYear;
                _日付の表示形式 = masterModel.PaymentRule.日付の表示形式;
                // The flag is derived from the same format value stored above, which keeps
                // DateFormat and the date strings consistent.
                _is和暦 = (masterModel.PaymentRule.日付の表示形式 ==
                    CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.和暦);

                RaiseNotifyPropertyChanged(() => 年調年度);
                RaiseNotifyPropertyChanged(() => 印刷日);
            }
        }

        /// <summary>
        /// The three helpers below delegate to StringUtil and KyuyoPrintUtil, so subclasses can
        /// validate input without referencing those utilities.
        /// </summary>
        protected bool CheckIsByteOfString(string checking, int minByte, int maxByte)
        {
            return StringUtil.CheckIsByteOfString(checking, minByte, maxByte);
        }

        protected int GetValidatePageOffsetNo(string pageNo)
        {
            return KyuyoPrintUtil.GetValidatePageOffsetNo(pageNo);
        }

        protected bool CheckIsValidateDate(DateTime checkingDate)
        {
            return KyuyoPrintUtil.CheckIsValidateDate(checkingDate);
        }

        public virtual void LoadConfig()
        {
        }

        public virtual void SaveToConfigFile()
        {
        }

        /// <summary>
        /// Runs for every property change this model raises. Each one resolves PrintViewPresenter
        /// and calls UpdateConfiguration, so batches should be wrapped in SuspendPropertyChanged.
        /// </summary>
        protected virtual void NotifyHeaderFooterModelChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (this.localContainer != null)
            {
                this.localContainer.Resolve<PrintViewPresenter>().UpdateConfiguration();
            }
        }
    }
}
