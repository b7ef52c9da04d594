/*
 * Holds a native parent window handle for data binding; each assignment raises PropertyChanged for
 * parentWnd, even with an unchanged value.
 */
using System;

namespace Obtato.Kaikei.Navi.ViewModels
{
    class ShukeiViewModel : NaviViewModelBase
    {
        private IntPtr _parent;

        internal ShukeiViewModel()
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
                this.NotifyPropertyChanged("parentWnd");
            }
        }
    }
}
