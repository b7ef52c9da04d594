/*
 * View model for the print range control. It holds whether all records or a numbered range is
 * printed, the start and end numbers, and the visibility of the setting panel. TargetType, StartNo
 * and EndNo raise PropertyChanged on every set, even when the value does not change.
 * IsSettingVisibility only stores its value.
 */
using System.Linq.Expressions;
using System.Windows;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// 印刷範囲指定コントロールのview-Model
    /// </summary>
    public class PrintingRangeModel : NotifyPropertyChangedObject
    {       

        #region field 
               
        /// <summary>
        /// コントロールの可視性
        /// </summary>
        private Visibility _isSettingVisibility;

        /// <summary>
        /// 印刷対象範囲
        /// </summary>
        private PrintingTarget _target;
        
       
        /// <summary>
        /// 開始番号 
        /// </summary>
        private int _startNo;
        
        /// <summary>
        /// 終了番号
        /// </summary>
        private int _endNo;
        
        #endregion

        #region constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintingRangeModel()
        {
            // Defaults give a one-record range (1 to 1) with target All. Start and end are then
            // ignored until TargetType is switched.
            this._startNo = 1;
            this._endNo = 1;
            this._target = PrintingTarget.All;
            // The setting panel starts hidden.
            this._isSettingVisibility = Visibility.Collapsed;

        }
        #endregion

        #region property
    
        /// <summary>
        /// コントロールの可視性
        /// </summary>
        public Visibility IsSettingVisibility
        {
            get { return _isSettingVisibility; }
            // Unlike the other properties, this setter raises no PropertyChanged, so a bound view
            // is not told about the change.
            set { _isSettingVisibility = value; }
        }

        /// <summary>
        /// 印刷対象範囲プロパティ
        /// </summary>
        public PrintingTarget TargetType
        {
            get { return _target; }
            set
            {
                this._target = value;
                // The lambda resolves to the name "TargetType", so a property rename carries over
                // to the notification.
                base.NotifyPropertyChanged(() => TargetType);
            }
        }

        /// <summary>
        /// 開始番号プロパティ
        /// </summary>
        public int StartNo
        {
            get { return _startNo; }
            set
            {
                this._startNo = value;
                // No range or order check is made here. A StartNo above EndNo, or zero or a
                // negative value, is stored as given.
                base.NotifyPropertyChanged(() => StartNo);
            }
        }

        /// <summary>
        /// 終了番号プロパティ
        /// </summary>
        public int EndNo
        {
            get { return _endNo; }
            set
            {
                this._endNo = value;
                base.NotifyPropertyChanged(() => EndNo);
            }
        }
        #endregion
    }//end of class
}//end of namespace
