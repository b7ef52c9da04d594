/*
 * Holds a native parent window handle for data binding; each assignment raises PropertyChanged for
 * parentWnd, with no check for an unchanged value.
 */
using System;

namespace Obtato.Kaikei.Navi.ViewModels
{
    class StartControlViewModel : NaviViewModelBase
    {
        private IntPtr _parent;

        internal StartControlViewModel()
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
