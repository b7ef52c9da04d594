/*
 * Holds a native parent window handle and four numbered pairs of chobo name and tooltip text for
 * data binding. Each setter stores its value and raises PropertyChanged with exactly its own
 * property name, so a binding refreshes only the slot that changed. All strings stay null until
 * assigned.
 */
using System;

namespace Obtato.Kaikei.Navi.ViewModels
{
    class TorihikiViewModel : NaviViewModelBase
    {
        private IntPtr  _parent;

        /// <summary>
        /// Slots 1 to 4 each have a name and a tooltip field; the number is the only link between a
        /// name and its tooltip, so a new slot needs both.
        /// </summary>
        private string _choboName1;
        private string _choboName2;

        private string _choboName3;
        private string _choboName4;

        private string _choboToolTip1;
        private string _choboToolTip2;
        private string _choboToolTip3;
        private string _choboToolTip4;


        internal TorihikiViewModel()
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
        /// The string passed to NotifyPropertyChanged must match the property name exactly, or
        /// bound views of this slot stop updating; the same holds for every property below.
        /// </summary>
        public string choboName1
        {
            get
            {
                return _choboName1;
            }
            set
            {
                _choboName1 = value;
                this.NotifyPropertyChanged("choboName1");
            }
        }

        public string choboName2
        {
            get
            {
                return _choboName2;
            }
            set
            {
                _choboName2 = value;
                this.NotifyPropertyChanged("choboName2");
            }
        }

        public string choboName3
        {
            get
            {
                return _choboName3;
            }
            set
            {
                _choboName3 = value;
                this.NotifyPropertyChanged("choboName3");
            }
        }

        public string choboName4
        {
            get
            {
                return _choboName4;
            }
            set
            {
                _choboName4 = value;
                this.NotifyPropertyChanged("choboName4");
            }
        }

        /// <summary>
        /// Tooltip text for slot 1, paired with choboName1 by number alone.
        /// </summary>
        public string choboToolTip1
        {
            get
            {
                return _choboToolTip1;
            }
            set
            {
                _choboToolTip1 = value;
                this.NotifyPropertyChanged("choboToolTip1");
            }
        }

        public string choboToolTip2
        {
            get
            {
                return _choboToolTip2;
            }
            set
            {
                _choboToolTip2 = value;
                this.NotifyPropertyChanged("choboToolTip2");
            }
        }

        public string choboToolTip3
        {
            get
            {
                return _choboToolTip3;
            }
            set
            {
                _choboToolTip3 = value;
                this.NotifyPropertyChanged("choboToolTip3");
            }
        }

        public string choboToolTip4
        {
            get
            {
                return _choboToolTip4;
            }
            set
            {
                _choboToolTip4 = value;
                this.NotifyPropertyChanged("choboToolTip4");
            }
        }
    }
}
