/*
 * Holds a native parent window handle and a ShohizeiShnkokuAction string for data binding. Each
 * setter stores the value and then raises PropertyChanged with its own property name, even if the
 * value did not change.
 */
using System;

namespace Obtato.Kaikei.Navi.ViewModels
{
    class KesanShinkokuKojinViewModel : NaviViewModelBase
    {
        private IntPtr _parent;
        private string _ShohizeiShnkokuAction;

        internal KesanShinkokuKojinViewModel()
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

        /// <summary>
        /// Null until first assigned; the string is stored exactly as given.
        /// </summary>
        public string ShohizeiShnkokuAction
        {
            get
            {
                return _ShohizeiShnkokuAction;
            }
            set
            {
                _ShohizeiShnkokuAction = value;
                this.NotifyPropertyChanged("ShohizeiShnkokuAction");
            }
        }
    }
}
