using System;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView.Model;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The per-employee year-end detail of module 077: its view model reads one employee's figures
    /// through its row (a NenchoMeisaiIchiranModel of module 010), over the same payroll data as
    /// part 010's tests, which set it up. The view model's Load, like the row's, ends in the
    /// housing-loan form's sticky notes (WPF colours, which Mono lacks), and each figure typed in
    /// saves and loads the row again; so the row is made from the employee as that Load makes it,
    /// and the edits tested are those the view model refuses before saving.
    /// </summary>
    public class Part077_NenchoMeisaiKojinTests : IDisposable
    {
        private const int Year = 2024;
        private readonly Part010_NenchoMeisaiIchiranTests payroll = new Part010_NenchoMeisaiIchiranTests();

        public void Dispose()
        {
            payroll.Dispose();
        }

        // The detail of an employee, as the presenter makes it for the employee selected.
        private NenchoMeisaiKojinViewModel Open(long id)
        {
            IUnityContainer container = payroll.Container;
            EmployeeModel employee = payroll.LoadEmployees().Single(e => e.Id == id);
            var detail = new NenchoMeisaiKojinViewModel(container, employee, container.Resolve<IEventAggregator>(),
                container.Resolve<CommonMasterModel>(), container.Resolve<LabelFilterModelCollection>());
            detail.DataSource.基配所控除Model.Load();
            detail.DataSource.保険料控除Model.Load();
            return detail;
        }

        [Fact]
        public void TheDetailShowsOneEmployeesPayDeductionsAndTax()
        {
            NenchoMeisaiKojinViewModel detail = Open(2);

            Assert.Equal(3000000m, detail.給料_手当等_課税支給額);
            Assert.Equal(600000m, detail.賞与等_課税支給額);
            Assert.Equal(3600000m, detail.合計額_課税支給額);
            Assert.Equal(500000m, detail.合計額_社会保険料);
            Assert.Equal(380000m, detail.扶養控除額);
            Assert.Equal(480000m, detail.基礎控除額);
            Assert.Equal(1360000m, detail.所得控除の合計額);
            Assert.Equal(1080000m, detail.差引課税給与所得);
            Assert.Equal(54000m, detail.年税額);
            Assert.Equal(55100m, detail.確定年税額);
            Assert.Equal(40000m, detail.合計額_源泉徴収額);
            Assert.Equal(15100m, detail.差引過不足税額);
            Assert.True(detail.Is年調対象変更);
            Assert.True(detail.Is年調対象変更可能);
        }

        [Fact]
        public void TakingAnEmployeePaidOverTwentyMillionOutOfTheAdjustmentIsRefused()
        {
            var pay = new PaymentSummaryContainerData();
            pay.支給情報リスト.Add(Part010_NenchoMeisaiIchiranTests.Payment(1, 20000001m, 0m, 600000m, 90000m));
            PaymentSummaryAdapter.SetPaymentSummaryContainerData(pay, Year);
            NenchoMeisaiKojinViewModel detail = Open(1);
            Assert.True(detail.Is課税支給額の合計が2000万円超);
            Assert.False(detail.Is年調対象変更可能);
            Assert.False(detail.Is年調対象変更);

            // The switch is dropped: the employee stays flagged, in the model and in the data.
            detail.Is年調対象変更 = false;
            Assert.True(detail.年調対象);
            Assert.True(Open(1).年調対象);
            Assert.Equal(0m, detail.差引過不足税額);
        }
    }
}
