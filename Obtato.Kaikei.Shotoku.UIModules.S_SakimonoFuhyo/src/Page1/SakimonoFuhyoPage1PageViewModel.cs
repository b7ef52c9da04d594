/*
 * View model that exposes one 申告書B_V10 object to the page bindings and raises PropertyChanged when
 * that object is replaced.
 */
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Data;
using System;

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoFuhyo.View.Page1
{
    public class SakimonoFuhyoPage1PageViewModel : INotifyPropertyChanged
    {
        private Obtato.Kaikei.Shotoku.Data.申告書B_V10 _申告書B;
        public Obtato.Kaikei.Shotoku.Data.申告書B_V10 申告書B
        {
            get
            {
                return _申告書B;
            }
            set
            {
                // Assigning a value equal to the current one raises no notification; changes made
                // inside the object are not reported by this setter.
                if (_申告書B == value)
                    return;
                _申告書B = value;
                OnPropertyChanged("申告書B");
            }
        }

        #region INotifyPropertyChanged メンバ
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(String propertyName)
        {
            // Nothing is raised when there are no subscribers.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }



}
