/*
 * Base for the navigation view models: supplies the PropertyChanged event and the
 * NotifyPropertyChanged helper that their setters call after storing a value.
 */
using System.ComponentModel;

namespace Obtato.Kaikei.Navi.ViewModels
{
    class NaviViewModelBase : INotifyPropertyChanged
    {
        public NaviViewModelBase()
        {
        }

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        internal void NotifyPropertyChanged(string info)
        {
            if (null != PropertyChanged)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
