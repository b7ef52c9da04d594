/*
 * Holds the native parent window handle that BunsekiYosanControl sends its button actions to; each
 * assignment raises PropertyChanged for parentWnd, even when the value is unchanged.
 */
using System;

namespace Obtato.Kaikei.Navi.ViewModels
{
    class BunsekiYosanViewModel : NaviViewModelBase
    {
        private IntPtr _parent;

        internal BunsekiYosanViewModel()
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
