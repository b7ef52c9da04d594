using System;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The print frame of the year-end forms (part 031), the parts of it that load without WPF: who
    /// is printed from the employees ticked in the print view's list, and the paging of the
    /// preview. The printers that turn those employees into a sheet count (KyuyoPrinterBase), the
    /// file dialog and the controls hold WPF types, and laying out and writing the pages (the WPF
    /// visuals, their XPS document and the PDF made from it) cannot run under Mono.
    /// </summary>
    public class Part031_PrintFrameTests
    {
        private const string Report = "源泉徴収票#";

        private sealed class Employee : IEmployeeModelForPrint
        {
            public Employee(long id) { Id = id; Code = id.ToString("000"); Name = "社員" + id; }
            public string Name { get; private set; }
            public long Id { get; private set; }
            public string Code { get; private set; }
            public string FamilyName { get { return Name; } }
            public string PersonalName { get { return string.Empty; } }
            public string Ruby { get { return Name; } }
            public string 部門名 { get { return string.Empty; } }
            public string 部門名フル { get { return string.Empty; } }
            public EmployeeBasicInfoData.就業状況区分 CurrentWorkingStatus { get { return EmployeeBasicInfoData.就業状況区分.在職; } }
            public bool Is和暦表示する { get { return false; } }
            public DateTime? RetirementDay { get { return null; } }
            public EmployeeBasicInfoData.支給形態区分 支給形態 { get { return EmployeeBasicInfoData.支給形態区分.月給制; } }
            public string 締切日グループ名 { get { return string.Empty; } }
            public long DepartmentId { get { return 0; } }
            public long 締切日ソート順序 { get { return 0; } }
            public int 部門ソート重み { get { return 0; } }
            public string 提出先市区町村名 { get { return string.Empty; } }
            public long 提出先市区町村名ソート順序 { get { return 0; } }
            public string FormName { get { return string.Empty; } }
        }

        /// <summary>
        /// The container as the print frame module and a form module leave it: one print view
        /// model whose list holds the given employees, none of them ticked for printing yet.
        /// </summary>
        private static IUnityContainer Container(int employees)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<PrintViewModel, PrintViewModel>(new ContainerControlledLifetimeManager());
            var list = new EmployeeGridViewModelCollection(Report, container);
            for (int id = 1; id <= employees; id++)
            {
                list.Add(new EmployeeGridViewModel(new Employee(id), container));
            }
            container.Resolve<PrintViewModel>().GridViewModelCollection = list;
            return container;
        }

        [Fact]
        public void TheEmployeesPrintedAreThoseTickedInTheList()
        {
            var container = Container(6);
            var list = container.Resolve<PrintViewModel>().GridViewModelCollection;
            int recounts = 0;
            container.Resolve<IEventAggregator>().GetEvent<EmployeePrintFlagChangedEvent>().Subscribe(dummy => recounts++);
            Assert.Empty(container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>());

            // Five employees ticked, as their check boxes do: they print, in the list's order, and
            // the print view was told to count again.
            foreach (int row in new[] { 0, 1, 3, 4, 5 })
            {
                list[row].印刷有無切替(true);
            }
            Assert.Equal(new long[] { 1, 2, 4, 5, 6 }, container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Select(e => e.Id));
            Assert.True(recounts > 0);

            // A row is toggled when clicked without a state, and a forced state is kept.
            list[2].印刷有無切替();
            list[0].印刷有無切替(true);
            Assert.Equal(6, container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Count());
            list[2].印刷有無切替();
            list[0].印刷有無切替(false);
            Assert.Equal(new long[] { 2, 4, 5, 6 }, container.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>().Select(e => e.Id));

            // The preview shows the employee selected in the list, whether printed or not.
            list[3].選択されている = true;
            Assert.Equal(4, container.GetSelectedModelForPrint<IEmployeeModelForPrint>().Id);
        }

        [Fact]
        public void ThePreviewPagesStayInsideTheReport()
        {
            var pages = new PageControlModel();
            pages.Initialize(3);
            Assert.Equal(1, pages.CurrentPageNo);
            Assert.False(pages.IsEnablePrevious);

            pages.Next();
            pages.Next();
            pages.Next();
            Assert.Equal(3, pages.CurrentPageNo);
            Assert.False(pages.IsEnableNext);

            Assert.False(pages.GotoPage(4));
            Assert.False(pages.GotoPage(0));
            Assert.True(pages.GotoPage(2));
            pages.Previous();
            Assert.Equal(1, pages.CurrentPageNo);

            // A report of another length starts again from page 1.
            pages.Initialize(2);
            Assert.Equal(1, pages.CurrentPageNo);
            Assert.True(pages.IsEnableNext);
        }
    }
}
