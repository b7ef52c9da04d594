/*
 * Printing range settings. The target defaults to All, the start and end numbers default to 1, and
 * the settings panel starts collapsed.
 */
using System.Windows;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public class PrintingRangeModel:NotifyPropertyChangedObject
    {
        private Visibility _isSettingVisibility;
        private PrintingTarget _target;
        private int _startNo;
        private int _endNo;

        public PrintingRangeModel()
        {
            _startNo = 1;
            _endNo = 1;
            _target = PrintingTarget.All;
            _isSettingVisibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Writing this raises no notification, unlike the other properties here.
        /// </summary>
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

        public PrintingTarget TargetType
        {
            set
            {
                _target = value;
                this.NotifyPropertyChanged(() => TargetType);
            }
            get
            {
                return _target;
            }
        }

        /// <summary>
        /// There is no equality check and no range check, so any value is stored and notified;
        /// nothing here enforces StartNo &lt;= EndNo.
        /// </summary>
        public int StartNo
        {
            set
            {
                _startNo = value;
                this.NotifyPropertyChanged(() => StartNo);
            }
            get
            {
                return _startNo;
            }
        }

        public int EndNo
        {
            set
            {
                _endNo = value;
                this.NotifyPropertyChanged(() => EndNo);
            }
            get
            {
                return _endNo;
            }
        }
    }
}
