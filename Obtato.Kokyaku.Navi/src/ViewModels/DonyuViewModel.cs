/*
 * View model for DonyuControl that stores the host window handle. Setting parentWnd raises
 * PropertyChanged through NaviViewModelBase so that bindings can refresh.
 */
#region using
using System;
using System.Windows;
using System.Windows.Controls;
#endregion

namespace Obtato.Kokyaku.Navi.ViewModels
{
    internal class DonyuViewModel : NaviViewModelBase
    {
        private IntPtr _parent;

        internal DonyuViewModel()
        {
        }

        public IntPtr parentWnd
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
                NotifyPropertyChanged("parentWnd");
            }
        }
    }
}
