/*
 * Builds one fiscal year's tab for the input-restriction period dialog. The constructor turns the
 * year's months into AuditPeriodMonthsModel items, marks every month up to the one containing the
 * current restriction date, and sets both the current limit (NowLimitTerm) and the proposed limit
 * (NewLimitTerm). Each limit setter stores the date and derives a tooltip string through
 * GetLimitTermString, and only the string properties raise PropertyChanged. When the user clicks a
 * month, DialogAuditPeriodWindowViewModel re-marks the months and calls UpdateNewAuditPeriod, so
 * NewLimitTerm follows the clicked month while NowLimitTerm keeps its constructor value.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Obtato.Drive.OLRenkei.Interface.DTO;
using Obtato.MessageCenter.Client.Common;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
    /// <summary>
    /// チェック期間ダイアログで使用する会計年ビューモデル
    /// </summary>
    public class AuditPeriodModel : TabItem, INotifyPropertyChanged
    {
        public AuditPeriodModel(DateTime maxDate, Years years)
        {
            this.Months = new ViewItemCollection<AuditPeriodMonthsModel>();

            // 月次残高の最大日を含む月度を取得する
            var nowTerm = years.Months.Where(t => maxDate <= t.EndDate).OrderBy(t => t.EndDate).FirstOrDefault();

            //初期設定値
            int nowIndex = nowTerm != null
                               ? nowTerm.MonthIndex
                               : 11;

            foreach (var month in years.Months)
            {
                this.Months.Add(new AuditPeriodMonthsModel
                                 {
                                     Index = month.MonthIndex,
                                     Month = byte.Parse(month.DispayName),
                                     IsAudit = month.MonthIndex <= nowIndex,
                                     EndDate = month.EndDate
                                 });
            }
            // Indexes Months by list position, not by MonthIndex, so nowIndex must be a valid
            // position in Months.
            this.UpdateNewAuditPeriod(this.Months[nowIndex]);
            // Set once the month items exist. After this, month clicks update only NewLimitTerm.
            this.NowLimitTerm = maxDate;
        }

        /// <summary>						
        /// 制限月度無しを表すメッセージ						
        /// </summary>						
        private static readonly string limitTermNotSetMsg = "入力制限月度を設定してください";


        /// <summary>
        /// From and to 期間の日時の年
        /// </summary>
        private int auditPeriodYear;
        /// <summary>
        /// Raises PropertyChanged only when the value actually changes. The other notifying
        /// properties in this class follow the same pattern.
        /// </summary>
        public int AuditPeriodYear
        {
            get { return auditPeriodYear; }
            set
            {
                if (this.auditPeriodYear != value)
                {
                    this.auditPeriodYear = value;
                    this.OnPropertyChanged(() => this.AuditPeriodYear);
                }
            }
        }


        /// <summary>
        /// 会計年ごとのコメント
        /// </summary>
        private string cautionSentence;
        /// <summary>
        /// DialogAuditPeriodWindowViewModel sets this to the dialog's caution text when this year
        /// is selected.
        /// </summary>
        public string CautionSentence
        {
            get { return cautionSentence; }
            set
            {
                if (this.cautionSentence != value)
                {
                    this.cautionSentence = value;
                    this.OnPropertyChanged(() => this.CautionSentence);
                }
            }
        }




        /// <summary>
        /// Declared here because TabItem does not implement INotifyPropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(string source)
        {
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(source));
        }
        /// <summary>
        /// Turns a lambda such as () =&gt; this.CautionSentence into its property name through
        /// PropertySupport, then raises the event with that name.
        /// </summary>
        private void OnPropertyChanged<T>(System.Linq.Expressions.Expression<Func<T>> propertyExpression)
        {
            string propertyName = PropertySupport.ExtractPropertyName(propertyExpression);
            NotifyPropertyChanged(propertyName);
        }

        /// <summary>
        /// 各月度のアイテム
        /// </summary>
        public ViewItemCollection<AuditPeriodMonthsModel> Months { get; set; }

        /// <summary>
        /// 現在設定されている入力制限月度
        /// </summary>
        private DateTime? nowLimitTerm;
        /// <summary>
        /// Raises no notification itself. The view sees the change through NowLimitTermString,
        /// which the setter recomputes.
        /// </summary>
        public DateTime? NowLimitTerm
        {
            get { return this.nowLimitTerm; }
            set
            {
                if (this.nowLimitTerm != value)
                {
                    nowLimitTerm = value;
                    this.NowLimitTermString = GetLimitTermString(value);
                }
            }
        }
        /// <summary>
        /// 入力制限月度
        /// </summary>
        private DateTime? newLimitTerm;
        /// <summary>
        /// Like NowLimitTerm, the setter refreshes NewLimitTermString, and that property carries
        /// the notification.
        /// </summary>
        public DateTime? NewLimitTerm
        {
            get { return this.newLimitTerm; }
            set
            {
                if (this.newLimitTerm != value)
                {
                    this.newLimitTerm = value;
                    this.NewLimitTermString = GetLimitTermString(value);
                }
            }
        }

        /// <summary>
        /// 現在設定している入力制限月度のツールチップ用表記
        /// </summary>
        private string nowLimitTermString;
        public string NowLimitTermString
        {
            get { return this.nowLimitTermString; }
            set
            {
                if (this.nowLimitTermString != value)
                {
                    this.nowLimitTermString = value;
                    this.OnPropertyChanged(() => this.NowLimitTermString);
                }
            }
        }
        /// <summary>
        /// 入力制限月度のツールチップ用表記
        /// </summary>
        private string newLimitTermString;
        public string NewLimitTermString
        {
            get { return this.newLimitTermString; }
            set
            {
                if (this.newLimitTermString != value)
                {
                    this.newLimitTermString = value;
                    this.OnPropertyChanged(() => this.NewLimitTermString);
                }
            }
        }

        /// <summary>
        /// 入力制限月度のツールチップ用メッセージ取得
        /// </summary>
        /// <param name="dt">入力制限月度</param>
        /// <returns>メッセージ</returns>
        private string GetLimitTermString(DateTime? dt)
        {
            // Null and DateTime.MinValue both count as no limit set.
            if (NullableDatetimeExt.IsNullOrMinValue(dt))
            {
                return limitTermNotSetMsg;
            }
            else
            {
                // An unquoted / in a .NET format string is the current culture's date separator,
                // so the separator between year, month and day depends on the culture.
                return string.Format(@"～{0}", dt.Value.ToString("yyyy/MM/dd"));
            }
        }

        /// <summary>
        /// 入力制限期間更新
        /// </summary>
        /// <param name="target">フォーカス時の月度</param>
        public void UpdateNewAuditPeriod(AuditPeriodMonthsModel target)
        {
            // Changes only the proposed limit. The caller updates the IsAudit flags before this
            // call.
            this.NewLimitTerm = target.EndDate;
        }
    }
}
