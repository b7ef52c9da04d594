/*
 * Backs a dialog where the user picks one of up to two fiscal years and then a month, flagging
 * every month from the start of that year through the chosen one. The constructor fills the two
 * year slots from an OlResponsePeriod. It also preselects a year whose one-year span contains
 * BanDealingMaxDate. Selecting a year sets SelectedPageIndex and shows only that year's month
 * area, and the month command then sets IsAudit flags by Index. The start command is enabled once
 * any month in the selected year is flagged, and it closes the window.
 */
using System;
using System.Linq;
using Obtato.Drive.OLRenkei.Interface.DTO;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
    public class DialogAuditPeriodWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// This is the header text while no year is chosen. Selecting a year replaces it with
        /// checkSpanCaption and assigns auditCaption as that year's CautionSentence.
        /// </summary>
        private static readonly string defaultCaption = "期間を選択してください";
        private static readonly string checkSpanCaption = "チェック期間を選択してください";
        private static readonly string auditCaption = "チェックの仕訳が間違って変更されることを防ぐため、弥生会計オンラインでの仕訳の入力制限期間を指定します。決算を行う場合は、年度末月を選択してください";

        #region "プロパティ"
        private string headerTitle;
        public string HeaderTitle
        {
            get
            {
                return this.headerTitle;
            }
            set
            {
                // Every property setter in this region raises PropertyChanged only when the new
                // value differs from the stored one.
                if (this.headerTitle != value)
                {
                    this.headerTitle = value;
                    OnPropertyChanged(() => HeaderTitle);
                }
            }
        }


        /// <summary>
        /// A value of 0 selects the first year and 1 the second. The constructor writes -1 straight
        /// to the field, so the initial value raises no change notification. The other methods
        /// treat any value except 0 as the second year.
        /// </summary>
        private int selectedPageIndex;
        public int SelectedPageIndex
        {
            get
            {
                return this.selectedPageIndex;
            }
            set
            {
                if (this.selectedPageIndex != value)
                {
                    this.selectedPageIndex = value;
                    OnPropertyChanged(() => SelectedPageIndex);
                }
            }
        }

        private AuditPeriodModel firstAuditPeriodYear;
        public AuditPeriodModel FirstAuditPeriodYear
        {
            get
            {
                return this.firstAuditPeriodYear;
            }
            set
            {
                if (this.firstAuditPeriodYear != value)
                {
                    this.firstAuditPeriodYear = value;
                    OnPropertyChanged(() => FirstAuditPeriodYear);
                }
            }
        }


        private AuditPeriodModel secondAuditPeriodYear;
        public AuditPeriodModel SecondAuditPeriodYear
        {
            get
            {
                return this.secondAuditPeriodYear;
            }
            set
            {
                if (this.secondAuditPeriodYear != value)
                {
                    this.secondAuditPeriodYear = value;
                    OnPropertyChanged(() => SecondAuditPeriodYear);
                }
            }
        }

        private bool isFirstAuditVisible;
        public bool IsFirstAuditVisible
        {
            get
            {
                return this.isFirstAuditVisible;
            }
            set
            {
                if (this.isFirstAuditVisible != value)
                {
                    this.isFirstAuditVisible = value;
                    OnPropertyChanged(() => IsFirstAuditVisible);
                }
            }
        }

        private bool isSecondAuditVisible;
        public bool IsSecondtAuditVisible
        {
            get
            {
                return this.isSecondAuditVisible;
            }
            set
            {
                if (this.isSecondAuditVisible != value)
                {
                    this.isSecondAuditVisible = value;
                    OnPropertyChanged(() => IsSecondtAuditVisible);
                }
            }
        }

        private string firstAuditCaption;
        public string FirstAuditCaption
        {
            get
            {
                return this.firstAuditCaption;
            }
            set
            {
                if (this.firstAuditCaption != value)
                {
                    this.firstAuditCaption = value;
                    OnPropertyChanged(() => FirstAuditCaption);
                }
            }
        }

        private string secondAuditCaption;
        public string SecondAuditCaption
        {
            get
            {
                return this.secondAuditCaption;
            }
            set
            {
                if (this.secondAuditCaption != value)
                {
                    this.secondAuditCaption = value;
                    OnPropertyChanged(() => SecondAuditCaption);
                }
            }
        }

        /// <summary>
        /// This flag shows the first year's month area. The select methods keep it and
        /// SecondCheckDisp from both being true, and either one being true enables the month and
        /// start commands.
        /// </summary>
        private bool firstCheckDisp;
        public bool FirstCheckDisp
        {
            get
            {
                return this.firstCheckDisp;
            }
            set
            {
                if (this.firstCheckDisp != value)
                {
                    this.firstCheckDisp = value;
                    OnPropertyChanged(() => FirstCheckDisp);
                }
            }
        }

        private bool secondCheckDisp;
        public bool SecondCheckDisp
        {
            get
            {
                return this.secondCheckDisp;
            }
            set
            {
                if (this.secondCheckDisp != value)
                {
                    this.secondCheckDisp = value;
                    OnPropertyChanged(() => SecondCheckDisp);
                }
            }
        }

        #endregion

        #region "Command"

        public DelegateCommand<object> SelectFirstCommand { get; private set; }
        public DelegateCommand<object> SelectSecondCommand { get; private set; }
        public DelegateCommand<object> AuditPeriodMonthCommand { get; private set; }
        public DelegateCommand<object> StartAuditCommand { get; private set; }

        #endregion

        #region Constructor

        public DialogAuditPeriodWindowViewModel(OlResponsePeriod paramResData)
        {
            this.selectedPageIndex = -1;

            this.SelectFirstCommand = new DelegateCommand<object>(this.SelectFirstCommandExecute);
            this.SelectSecondCommand = new DelegateCommand<object>(this.SelectSecondCommandExecute);
            this.StartAuditCommand = new DelegateCommand<object>(this.StartAuditCommandExecute, this.CanStartAuditCommandExecute);
            // Month clicks are accepted only while one year's month area is shown.
            this.AuditPeriodMonthCommand = new DelegateCommand<object>(this.AuditPeriodMonthCommandExecute, o => (this.FirstCheckDisp || this.SecondCheckDisp));

            this.HeaderTitle = defaultCaption;

            this.FirstCheckDisp = false;
            this.SecondCheckDisp = false;
            this.IsFirstAuditVisible = false;
            this.IsSecondtAuditVisible = false;

            // With no response data, the dialog keeps the default header, hides both years and
            // selects nothing.
            if (paramResData == null)
            {
                return;
            }

            // Years[0] fills the first slot and Years[1] the second, and any further years are
            // ignored. If both years pass CheckFiscalYear, the second selection runs later and
            // wins, because it clears FirstCheckDisp.
            if (paramResData.Years.Count > 0)
            {
                this.FirstAuditPeriodYear = new AuditPeriodModel(paramResData.BanDealingMaxDate, paramResData.Years[0]);
                this.IsFirstAuditVisible = true;
                this.FirstAuditCaption = paramResData.Years[0].DispayName;

                if (this.CheckFiscalYear(paramResData, 0))
                {
                    SelectFirstCommandExecute(null);
                }
            }

            if (paramResData.Years.Count > 1)
            {
                this.SecondAuditPeriodYear = new AuditPeriodModel(paramResData.BanDealingMaxDate, paramResData.Years[1]);
                this.IsSecondtAuditVisible = true;
                this.SecondAuditCaption = paramResData.Years[1].DispayName;

                if (this.CheckFiscalYear(paramResData, 1))
                {
                    SelectSecondCommandExecute(null);
                }
            }
        }

        #endregion

        #region private method

        /// <summary>
        /// オンライン限定。会計期間によって入力制限日が変更になるため自動選択処理。
        /// 前年度の開始日～最終年度終了日
        /// </summary>
        private bool CheckFiscalYear(OlResponsePeriod paramResData, int index)
        {
            // A null response, a BanDealingMaxDate of DateTime.MinValue or an index outside Years
            // all give false, so no year is auto-selected.
            if (paramResData == null || paramResData.BanDealingMaxDate == DateTime.MinValue || index < 0 || index >= paramResData.Years.Count)
            {
                return false;
            }

            // The year's end is the EndDate of the month with the highest MonthIndex, whatever
            // order Months is in.
            var periodEndDate = paramResData.Years[index].Months.OrderByDescending(o => o.MonthIndex).First().EndDate;

            // The span is the year ending on that date, inclusive at both ends. For an end date on
            // the last day of the third month, it runs from the first day of the fourth month a
            // year earlier through that end date.
            var spanStart = periodEndDate.AddYears(-1).AddDays(1);
            var spanEnd = periodEndDate;

            if (paramResData.BanDealingMaxDate >= spanStart && paramResData.BanDealingMaxDate <= spanEnd)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the first year's month area and hides the second's. When the first slot is empty,
        /// only the page index and the header change.
        /// </summary>
        private void SelectFirstCommandExecute(object obj)
        {
            this.SelectedPageIndex = 0;
            this.HeaderTitle = checkSpanCaption;
            this.SecondCheckDisp = false;

            if (this.FirstAuditPeriodYear != null)
            {
                this.FirstAuditPeriodYear.CautionSentence = auditCaption;
                this.FirstCheckDisp = true;
            }
        }

        /// <summary>
        /// Mirrors SelectFirstCommandExecute for the second year slot, clearing FirstCheckDisp
        /// instead.
        /// </summary>
        private void SelectSecondCommandExecute(object obj)
        {
            this.SelectedPageIndex = 1;
            this.HeaderTitle = checkSpanCaption;
            this.FirstCheckDisp = false;

            if (this.SecondAuditPeriodYear != null)
            {
                this.SecondAuditPeriodYear.CautionSentence = auditCaption;
                this.SecondCheckDisp = true;
            }
        }

        /// <summary>
        /// Requires a shown month area and at least one month with IsAudit in the year that
        /// SelectedPageIndex picks.
        /// </summary>
        private bool CanStartAuditCommandExecute(object arg)
        {
            if (!this.FirstCheckDisp && !this.SecondCheckDisp)
            {
                return false;
            }

            if (this.SelectedPageIndex == 0)
            {
                return this.FirstAuditPeriodYear.Months.Any(m => m.IsAudit);
            }
            else
            {
                return this.SecondAuditPeriodYear.Months.Any(m => m.IsAudit);
            }
        }

        /// <summary>
        /// Its only action is setting CloseWindow. The chosen months remain as IsAudit flags on the
        /// selected year's Months.
        /// </summary>
        private void StartAuditCommandExecute(object obj)
        {
            this.CloseWindow = true;
        }

        /// <summary>
        /// The parameter is unboxed to int and matched against each month's Month. A value found in
        /// no month does nothing, while two months sharing it make SingleOrDefault throw.
        /// </summary>
        private void AuditPeriodMonthCommandExecute(object obj)
        {
            AuditPeriodMonthsModel selectedModel = null;

            if (this.SelectedPageIndex == 0)
            {
                selectedModel = this.FirstAuditPeriodYear.Months.Where<AuditPeriodMonthsModel>(t => t.Month == (int)obj).SingleOrDefault();
                if (selectedModel == null)
                {
                    return;
                }

                // Months whose Index is at or below the selected one are flagged and the rest are
                // cleared, so the flags always form one run from the year's first month. For
                // example, choosing the month with Index 3 flags every month with Index 3 or less
                // and clears those above.
                foreach (var month in this.FirstAuditPeriodYear.Months)
                {
                    if (month.Index <= selectedModel.Index)
                    {
                        month.IsAudit = true;
                    }
                    else
                    {
                        month.IsAudit = false;
                    }
                }

                // The flags are all set before UpdateNewAuditPeriod is called with the selected
                // month.
                this.FirstAuditPeriodYear.UpdateNewAuditPeriod(selectedModel);
            }
            else
            {
                // Any SelectedPageIndex other than 0 uses the second year, with the same lookup
                // and flagging.
                selectedModel = this.SecondAuditPeriodYear.Months.Where<AuditPeriodMonthsModel>(t => t.Month == (int)obj).SingleOrDefault();
                if (selectedModel == null)
                {
                    return;
                }

                foreach (var month in this.SecondAuditPeriodYear.Months)
                {
                    if (month.Index <= selectedModel.Index)
                    {
                        month.IsAudit = true;
                    }
                    else
                    {
                        month.IsAudit = false;
                    }
                }

                this.SecondAuditPeriodYear.UpdateNewAuditPeriod(selectedModel);
            }
        }

        #endregion
    }
}
