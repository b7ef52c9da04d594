/*
 * Drives a sort/filter bar from an IEmployeeSelector: it shows a filter icon and a count text,
 * both derived from the selector. Assigning Selector subscribes to its EmployeeSelectorChanged
 * event, and a "Filters" change re-raises notifications for the flag, the icon and the text. It
 * also opens the employee select dialog on the same selector, publishes ShinkokushoClosingEvent,
 * and reloads the container's LabelFilterModelCollection.
 */
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.MainWindowLib;
using Obtato.Kyuyo.Nencho.Modules.Employee.View.MiniEmployeeTable;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using System.Linq.Expressions;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model
{
    public class EmployeeSortFilterBarViewModel : NotifyPropertyChangedObject
    {
        private const string FilterOffMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/FilterOff.png";
        private const string FilterOnMark = "/Obtato.Kyuyo.Nencho.Modules.Employee;component/Resources/FilterOn.png";
        private const string FilteredTextString = "({0}人に絞り込み中)";

        private int _filteredEmployeeNum = 0;

        /// <summary>
        /// Copied into each new dialog's view model as its initial section expand states, so
        /// changes affect only dialogs opened afterward.
        /// </summary>
        public bool InitialExpandStatusOf1stSection = true;
        public bool InitialExpandStatusOf2ndSection = false;

        private IUnityContainer _container;
        private IEmployeeSelector _selector;

        public EmployeeSortFilterBarViewModel( IUnityContainer container)
        {
            _container = container;
            IsUnSummarized = false;
        }

        /// <summary>
        /// False until a selector is assigned.
        /// </summary>
        public bool HasAnyFilter
        {
            get
            {
                if ( _selector == null )
                    return false;

                return _selector.HasAnyFilter();
            }
        }

        public string FilterMark
        {
            get
            {
                if (HasAnyFilter)
                    return FilterOnMark;
                else
                {
                    return FilterOffMark;
                }
            }
        }

        /// <summary>
        /// Raises FilteredText only on an actual change, so setting the same count again stays
        /// silent.
        /// </summary>
        public int FilteredEmployeeNum
        {
            get 
            { 
                return _filteredEmployeeNum; 
            }
            set 
            {
                if (_filteredEmployeeNum != value)
                {
                    _filteredEmployeeNum = value;
                    NotifyPropertyChanged(() => FilteredText);
                }
            }
        }
        /// <summary>
        /// E.g. FilteredEmployeeNum 12 gives "(12人に絞り込み中)"; while IsUnSummarized is true the count
        /// shown is 0 whatever FilteredEmployeeNum holds.
        /// </summary>
        public string FilteredText
        {
            get
            { 
                if (IsUnSummarized)
                    return string.Format(FilteredTextString, "0");
                else
                    return string.Format(FilteredTextString, FilteredEmployeeNum.ToString()); 
            }
        }

        /// <summary>
        /// Plain auto-property with no change notification, so FilteredText is not re-read when
        /// only this changes.
        /// </summary>
        public bool IsUnSummarized
        {
            get;
            set;
        }
        internal IEmployeeSelector Selector
        {
            get
            {
                return _selector;
            }
            set
            {
                // Detaches from the previous selector before attaching, so the old one stops
                // driving this bar; a null value throws on subscription.
                if (_selector != null)
                {
                    _selector.EmployeeSelectorChanged -= new EmployeeSelectorUpdateEventHandler(_selector_PropertyChanged);
                }
                _selector = value;
                _selector.EmployeeSelectorChanged += new EmployeeSelectorUpdateEventHandler(_selector_PropertyChanged);
                NotifyPropertyChanged(() => HasAnyFilter);
                NotifyPropertyChanged(() => FilterMark);
            }
        }

        /// <summary>
        /// Only a Filters change affects the icon, the flag and the count text; other property
        /// names are ignored.
        /// </summary>
        private void _selector_PropertyChanged(object sender, EmployeeSelectorUpdateEventArgs e)
        {
            if (e.PropertyName == "Filters")
            {
                NotifyPropertyChanged(() => HasAnyFilter);
                NotifyPropertyChanged(() => FilterMark);
                NotifyPropertyChanged(() => FilteredText);
            }
        }


        public void NotifySaveRequired()
        {
            _container.Resolve<IEventAggregator>().GetEvent<ShinkokushoClosingEvent>().Publish(0);
        }

        /// <summary>
        /// Builds a new view and view model on each call, handing the view the current selector.
        /// </summary>
        public EmployeeSelectDialogView GetSelectDialogView()
        {
            return new EmployeeSelectDialogView(
                new EmployeeSelectDialogViewModel(_container) 
                { 
                    Is1stSectionExpanded = InitialExpandStatusOf1stSection,
                    Is2ndSectionExpanded = InitialExpandStatusOf2ndSection
                },
                _selector);
        }

        internal void ReloadLabelFilterModelCollection()
        {
            _container.Resolve<LabelFilterModelCollection>().Load();
        }
    }
}
