using System.Collections.ObjectModel;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter
{
    /// <summary>
    /// Base of the filters on a form's processing status (ZenshokuStatusFilter, HokenStatusFilter):
    /// the selected statuses are kept in Statuses, and each subclass says which of the employee's
    /// statuses is matched against them. An empty set shows nobody.
    /// </summary>
    public abstract class ShinkokushoStatusFilterBase : ValueSetFilterBase<EmployeeNenchoStatusData.ShinkokushoStatus>
    {
        protected ShinkokushoStatusFilterBase()
            : base("Statuses")
        {
        }

        public ObservableCollection<EmployeeNenchoStatusData.ShinkokushoStatus> Statuses { get { return Values; } }
    }
}
