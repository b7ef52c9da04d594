/*
 * Contract for a filter combo box over an employee selector: it fills its items and enabled state
 * from the selector, drops its filter when disabled and raises IsEnableChanged.
 */
using System;
using System.Windows.Controls;

using Microsoft.Practices.Unity;

using Obtato.Kyuyo.Nencho.BizService.Models.Employee;

using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog.FilterSelection {
    public delegate void IsEnableChangedHandler(object sender, EventArgs e);

    public interface IComboSelection {
        string ComboBoxText { get; }

        bool IsEnabled { get; set; }

        bool IsNoSelection { get; }

        void InitEnable(IEmployeeSelector selector);

        void RemoveFilterIfDisabled(IEmployeeSelector selector);

        // ComboBoxの中身を生成
        void GenerateItems(IEmployeeSelector selector);

        // Filterが変更された場合，テキストを更新
        void NotifyTextChanged();

        /// <summary>
        /// It has the SelectionChangedEventHandler signature, so it can be attached to that event.
        /// </summary>
        void SelectionChanged(object sender, int dummy);
        event IsEnableChangedHandler IsEnableChanged;
    }
}
