/*
 * A named tri-state check item that may be the select-all entry and raises SelectionChanged.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog {
    public interface ICheckableItem {
        string Name { get; }
        bool? IsChecked { get; set; }

        bool IsAllSelectorItem { get; }

        event SelectionChangedEventHandler SelectionChanged;

        void NotifySelectionPropertyChanged();
    }
}
