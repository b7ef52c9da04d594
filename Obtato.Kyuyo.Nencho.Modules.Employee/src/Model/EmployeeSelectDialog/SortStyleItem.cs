/*
 * Pairs a display name with a SortKind, forming one selectable sort option for the employee
 * selection dialog.
 */
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog
{
    public class SortStyleItem
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        private SortKind _sortKind;
        public SortKind SortKind
        {
            get { return _sortKind; }
            set { _sortKind = value; }
        }
    }
}
