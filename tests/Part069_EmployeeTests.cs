using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee.Filter;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.EmployeeSelectDialog.FilterSelection;
using Xunit;
using SortMethod = Obtato.Kyuyo.Nencho.BizService.Models.Employee.Sort.SortMethod;
using Status = Obtato.Kyuyo.DataContract.EmployeeNenchoStatusData.ShinkokushoStatus;

namespace Obtato.Tests
{
    /// <summary>
    /// The employee list of the year-end program (part 069): the employees come from the payroll
    /// program's KyuyoService (024) over the engine stand-in's shipped data file (a company for 2023,
    /// employees 001 and 002) in a temp folder, into 075's models as the bootstrapper registers them.
    /// The grid's rows and the dialog's view model hold WPF images and windows, which Mono cannot
    /// load: the list is read as the grid's Load reads it (EmployeeModelManager over the shared
    /// selector), and the filters are set through the dialog's check lists and the grid's header
    /// model.
    /// </summary>
    public class Part069_EmployeeTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part069");
        private readonly IUnityContainer container = new UnityContainer();
        private readonly IEmployeeModelManager employees;
        private readonly IEmployeeSelector selector;

        public Part069_EmployeeTests()
        {
            data.CopyShipped();

            // The models as the bootstrapper registers them, built while the payroll program's
            // service is not yet available, then loaded.
            KyuyoTestData.Register(container, Year);
            employees = container.Resolve<IEmployeeModelManager>();
            selector = container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            employees.Load();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        // The codes of the rows the grid shows for a selector, in its order.
        private string[] Rows(IEmployeeSelector rows)
        {
            return employees.GetEmployeeModelsBySelector(rows).Select(e => e.Code).ToArray();
        }

        // The dialog's OK: combos switched off drop their filters, then its selector goes to the list's.
        private void Ok(IEmployeeSelector dialog, params IComboSelection[] combos)
        {
            foreach (var combo in combos)
            {
                combo.RemoveFilterIfDisabled(dialog);
            }
            new EmployeeSelectorReflector().Reflect(dialog, selector);
        }

        [Fact]
        public void TheListIsFilteredByFormStatusAndSortedByCode()
        {
            // The grid's status menu sets 002's dependant form to done and saves the employee.
            EmployeeModel hanako = employees.Find(2);
            hanako.FuyoKojoStatus = Status.完了;
            hanako.SavePortalEmployeeContainer();
            employees.Load();

            var header = new EmployeeGridSortFilterViewModel(selector);
            var reloads = new List<string[]>();
            header.SortFilterChanged += (s, e) => reloads.Add(Rows(selector));
            Assert.Equal(new[] { "001", "002" }, Rows(selector));
            Assert.True(header.IsCodeSortAsc);
            Assert.True(header.DoShowAllFuyoShinkokuStatus);

            // The dialog works on a copy of the list's selector.
            var dialog = new EmployeeSelector(container);
            new EmployeeSelectorReflector().Reflect(selector, dialog);
            var fuyo = new FuyoStatusComboBoxSelection();
            fuyo.GenerateItems(dialog);
            fuyo.InitEnable(dialog);
            Assert.Equal(new[] { "全選択（解除）", "未済", "途中", "完了", "不要" }, fuyo.Items.Select(i => i.Name).ToArray());
            fuyo.IsEnabled = true;

            // A choice switched on with nothing picked is refused: it reads as no selection.
            fuyo.Items[0].IsChecked = false;
            Assert.True(fuyo.IsNoSelection);
            Assert.Equal("選択してください", fuyo.ComboBoxText);
            Assert.Empty(Rows(dialog));

            fuyo.Items.Single(i => i.Name == "完了").IsChecked = true;
            Assert.False(fuyo.IsNoSelection);
            Assert.Equal("完了", fuyo.ComboBoxText);
            Ok(dialog, fuyo);
            Assert.Equal(new[] { "002" }, Rows(selector));
            Assert.Equal(new[] { "002" }, reloads.Last());
            Assert.True(header.DoShowDoneFuyoShinkokuStatus);
            Assert.False(header.DoShowNotStartedFuyoShinkokuStatus);
            Assert.EndsWith("FilterOn.png", header.FuyoKojoStatusFilterMark);

            // Switching the choice off in the dialog drops the filter; the code menu sorts descending.
            fuyo.IsEnabled = false;
            Ok(dialog, fuyo);
            selector.SortMethod = new SortMethod { SortKind = SortKind.従業員コード, Direction = ListSortDirection.Descending };
            Assert.Equal(new[] { "002", "001" }, reloads.Last());
            Assert.True(header.IsCodeSortDesc);
            Assert.True(header.DoShowAllFuyoShinkokuStatus);
            Assert.EndsWith("FilterOff.png", header.FuyoKojoStatusFilterMark);
        }

        [Fact]
        public void UncheckingOneValueKeepsAllTheOthersOfItsList()
        {
            EmployeeModel hanako = employees.Find(2);
            hanako.FuyoKojoStatus = Status.完了;
            hanako.SavePortalEmployeeContainer();
            employees.Load();
            var dialog = new EmployeeSelector(container);

            // With no filter, unchecking 未済 keeps the other three statuses: 001 (not started) goes.
            var fuyo = new FuyoStatusComboBoxSelection();
            fuyo.GenerateItems(dialog);
            fuyo.Items.Single(i => i.Name == "未済").IsChecked = false;
            Assert.Equal(new[] { Status.完了, Status.途中, Status.不要 }, dialog.GetFilter<FuyoStatusFilter>(false).Statuses.OrderBy(s => s).ToArray());
            Assert.Equal(new[] { "002" }, Rows(dialog));
            Assert.Equal("3件選択", fuyo.ComboBoxText);

            // The same for the working statuses: both are employed, so unchecking 在職 hides both,
            // and checking it again brings them back.
            var working = new WorkingStatusComboBoxSelection(dialog);
            working.GenerateItems(dialog);
            ICheckableItem employed = working.Items.Single(i => i.Name == "在職");
            employed.IsChecked = false;
            Assert.Equal(4, dialog.GetFilter<WorkingStatusFilter>(false).CountOfFilter());
            Assert.Empty(Rows(dialog));
            employed.IsChecked = true;
            Assert.Equal(new[] { "002" }, Rows(dialog));

            // Every list names its values as the program labels them (an unknown kind would throw).
            var kinds = new EmployeeKindComboBoxSelection();
            kinds.GenerateItems(dialog);
            Assert.Equal(9, kinds.Items.Select(i => i.Name).Distinct().Count());
            var seisan = new SeisanStatusComboBoxSelection();
            seisan.GenerateItems(dialog);
            Assert.Equal(new[] { "給与精算", "賞与精算", "現金精算", "未精算" }, seisan.Items.Skip(1).Select(i => i.Name).ToArray());

            // Checking "all" removes the filter: everyone is back.
            fuyo.Items[0].IsChecked = true;
            Assert.False(dialog.HasFilter(typeof(FuyoStatusFilter)));
            Assert.Equal(new[] { "001", "002" }, Rows(dialog));
        }
    }
}
