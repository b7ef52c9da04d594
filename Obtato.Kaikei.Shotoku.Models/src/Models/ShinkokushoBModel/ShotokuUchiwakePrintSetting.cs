/*
 * Holds one print option, whether to total by income type, and raises PropertyChanged with the
 * property's name on every assignment, even when the value does not change.
 */
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class ShotokuUchiwakePrintSetting : INotifyPropertyChanged
    {
        private bool _所得の種類で集計する;
        public bool 所得の種類で集計する
        {
            get
            {
                return _所得の種類で集計する;
            }
            set
            {
                _所得の種類で集計する = value;
                OnPropertyChanged("所得の種類で集計する");
            }
        }

        #region プロパティ変更通知用

        /// <summary>
        /// プロパティ変更通知用
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知用
        /// </summary>
        /// <param name="propName"></param>
        protected void OnPropertyChanged(string propName)
        {
            // No subscriber means a null handler; returning here avoids the NullReferenceException
            // that an invocation would raise.
            if (PropertyChanged == null)
            {
                return;
            }
            // イベント発行
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        #endregion
    }
}
