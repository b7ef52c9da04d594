/*
 * One month cell of a fiscal-year tab. Index is the month's position in the year, Month is the
 * displayed month number, EndDate is the last day (used as the proposed restriction limit), and
 * IsAudit says whether the month lies inside the restricted range. Each setter raises
 * PropertyChanged only on an actual change.
 */
using System;
using System.Xml.Serialization;
using Obtato.MessageCenter.Client.Common;

namespace Obtato.MessageCenter.Client.ViewModel.OpenData.AuditPeriodDialog
{
    public class AuditPeriodMonthsModel : ViewModelBase
    {
        /// <summary>
        /// 月度のインデックス 
        /// </summary>
        private int index;
        /// <summary>
        /// XmlIgnore leaves this property out when the object passes through XmlSerializer.
        /// </summary>
        [XmlIgnore]
        public int Index
        {
            get { return index; }
            set
            {
                if (this.index != value)
                {
                    this.index = value;
                    this.OnPropertyChanged(() => this.Index);
                }
            }
        }

        /// <summary>
        /// 月
        /// </summary>
        private int month;
        public int Month
        {
            get { return month; }
            set
            {
                if (this.month != value)
                {
                    this.month = value;
                    this.OnPropertyChanged(() => this.Month);
                }
            }
        }

        /// <summary>
        /// 終了日
        /// </summary>
        private DateTime endDate;
        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                if (this.endDate != value)
                {
                    this.endDate = value;
                    this.OnPropertyChanged(() => this.EndDate);
                }
            }
        }

        /// <summary>
        /// 期間が指定されたか
        /// </summary>
        private bool isAudit;
        /// <summary>
        /// The dialog code sets these flags as a prefix of the year: every month whose Index is at
        /// or below the chosen month's Index is true, and the rest are false.
        /// </summary>
        public bool IsAudit
        {
            get { return isAudit; }
            set
            {
                if (this.isAudit != value)
                {
                    this.isAudit = value;
                    this.OnPropertyChanged(() => this.IsAudit);
                }
            }
        }
    }
}
