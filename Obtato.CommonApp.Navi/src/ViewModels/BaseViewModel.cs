/*
 * Base class for view models that raises PropertyChanged for a given property name.
 */
using System.ComponentModel;

namespace Obtato.CommonApp.Navi.ViewModels
{
    /// <summary>
    /// INotifyPropertyChanged を実装したベースクラス
    /// </summary>
    public class BaseViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached; info must match the bound property name
        /// exactly, or bindings will not refresh.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                // info プロパティの変更通知

                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
