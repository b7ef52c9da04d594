/*
 * Base for one selectable, printable grid row. It stores the wrapped print model and publishes
 * aggregator events when the row's flags change. 印刷対象である and 印刷対象でない are meant to hold opposite
 * values. 印刷有無切替 keeps them paired by writing both from the hidden _印刷有無 state. Each flag write
 * that changes a value publishes EmployeePrintFlagChangedEvent, and selecting a row publishes
 * EmployeeSelectedEvent.
 */
using System;
using System.ComponentModel;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Microsoft.Practices.Composite.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    public abstract class GridViewModelBase : INotifyPropertyChanged
    {
        public IModelForPrint ModelForPrint { get; set; }

        IEventAggregator _aggregator;
        IUnityContainer _container;
        /// <summary>
        /// 印刷対象でない is set before _aggregator is resolved, so the setter's null check skips
        /// publishing during construction. The row therefore starts as not printed without firing
        /// events.
        /// </summary>
        public GridViewModelBase(IModelForPrint modelForPrint, IUnityContainer container)
        {
            ModelForPrint = modelForPrint;
            _container = container;
            印刷対象でない = true;
            _印刷有無 = false;
            _aggregator = container.Resolve<IEventAggregator>();
        }

        private bool _選択されている;
        /// <summary>
        /// Only a change to true publishes EmployeeSelectedEvent, with an empty string as payload.
        /// Deselecting a row only raises PropertyChanged.
        /// </summary>
        public bool 選択されている
        {
            get { return _選択されている; }
            set
            {
                if (_選択されている != value)
                {
                    _選択されている = value;
                    OnPropertyChanged("選択されている");
                    if (value && _aggregator != null)
                        _aggregator.GetEvent<Events.EmployeeSelectedEvent>().Publish("");
                }
            }
        }

        private bool _印刷対象である;
        /// <summary>
        /// Setting this flag does not update 印刷対象でない. Callers that write it directly must keep the
        /// pair consistent themselves.
        /// </summary>
        public bool 印刷対象である
        {
            get { return _印刷対象である; }
            set
            {
                if (_印刷対象である != value)
                {
                    _印刷対象である = value;
                    OnPropertyChanged("印刷対象である");
                    if(_aggregator != null)
                        _aggregator.GetEvent<Events.EmployeePrintFlagChangedEvent>().Publish("");
                }
            }
        }

        private bool _印刷対象でない;
        public bool 印刷対象でない
        {
            get { return _印刷対象でない; }
            set
            {
                if (_印刷対象でない != value)
                {
                    _印刷対象でない = value;
                    OnPropertyChanged("印刷対象でない");
                    if (_aggregator != null)
                        _aggregator.GetEvent<Events.EmployeePrintFlagChangedEvent>().Publish("");
                }
            }
        }

        private bool _印刷有無;
        /// <summary>
        /// An explicit argument sets the state directly. With no argument, the state flips only if
        /// either flag is currently true. The two flags are then written in opposite values, which
        /// can publish EmployeePrintFlagChangedEvent twice in one call. Example: both flags false
        /// and no argument, so no flip happens; the false state then sets 印刷対象でない to true.
        /// </summary>
        public void 印刷有無切替(bool? 印刷有無 = null)
        {
            if (印刷有無.HasValue)
                _印刷有無 = 印刷有無.Value;
            else if (印刷対象である || 印刷対象でない)
                _印刷有無 = !_印刷有無;

            if (_印刷有無) 
            {
                印刷対象である = true;
                印刷対象でない = false;
            }
            else 
            {
                印刷対象である = false;
                印刷対象でない = true;
            } 
        }

        private int _並び順;
        /// <summary>
        /// Stores the sort position without raising PropertyChanged.
        /// </summary>
        public int 並び順
        {
            get { return _並び順; }

            set { _並び順 = value; }
        }
        
        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(String info)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
        #endregion
    }
}
