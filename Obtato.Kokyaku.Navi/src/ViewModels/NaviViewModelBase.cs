/*
 * Shared INotifyPropertyChanged base for the navigation view models. Their setters pass the
 * property name to NotifyPropertyChanged.
 */
#region using
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
#endregion

namespace Obtato.Kokyaku.Navi.ViewModels
{
    internal class NaviViewModelBase : INotifyPropertyChanged
    {
        public NaviViewModelBase()
        {
        }

        #region INotifyPropertyChanged 
        internal void NotifyPropertyChanged(string info)
        {
        	// With no subscribers the event is null, and nothing is raised.
        	if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
