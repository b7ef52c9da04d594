using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// Base of the filters on a form's processing status (ZenshokuStatusFilter, HokenStatusFilter):
    /// the selected statuses are kept in Statuses, and each subclass says which of the employee's
    /// statuses is matched against them. An empty set shows nobody.
    /// </summary>
    public abstract class ShinkokushoStatusFilterBase : IFilter, INotifyPropertyChanged
    {
        public ObservableCollection<EmployeeNenchoStatusData.ShinkokushoStatus> Statuses
        {
            get
            {
                return _statuses;
            }
            set
            {
                _statuses = value;
                OnPropertyChanged("Statuses");
            }
        }
        private ObservableCollection<EmployeeNenchoStatusData.ShinkokushoStatus> _statuses;

        protected ShinkokushoStatusFilterBase()
        {
            _statuses = new ObservableCollection<EmployeeNenchoStatusData.ShinkokushoStatus>();
            _statuses.CollectionChanged += new NotifyCollectionChangedEventHandler(_statuses_CollectionChanged);
        }

        void _statuses_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("Statuses");
        }

        #region IFilter メンバ

        public abstract bool IsDisplayable(EmployeeModel employee);

        public int CountOfFilter()
        {
            return _statuses.Count;
        }

        public void ClearFilter()
        {
            _statuses.Clear();
        }

        public void AddFilter(object add)
        {
            _statuses.Add((EmployeeNenchoStatusData.ShinkokushoStatus)add);
        }

        public bool Contains(object find)
        {
            return _statuses.Contains((EmployeeNenchoStatusData.ShinkokushoStatus)find);
        }

        public void RemoveFilter(object remove)
        {
            _statuses.Remove((EmployeeNenchoStatusData.ShinkokushoStatus)remove);
        }

        #endregion

        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(String name)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            }
        }

        #endregion
    }
}
