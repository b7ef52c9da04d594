using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView.Models;
using Xunit;
using Loan = Obtato.Kyuyo.DataContract.JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData;

namespace Obtato.Tests
{
    /// <summary>
    /// The housing-loan form of module 030: figures entered in its view model are saved to the payroll
    /// adapters of part 062 (as 024's KyuyoService sends them) over the engine stand-in's shipped data
    /// file in a temp folder, and the credit and slip fields come out of 075's withholding-slip logic.
    /// The presenter's load also builds the form's sticky notes (ShinkokushoModelBase.FillFusenModel),
    /// with WPF colours, which Mono cannot load, and its save first moves the WPF focus; so the view
    /// model is used as the presenter's doSave uses it, with the form read as the model reads it.
    /// </summary>
    public class Part030_JutakuLoanTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part030");

        // The calls the form makes, sent to the adapters as 024's KyuyoService does.
        private sealed class AdapterService : NullKyuyoService
        {
            public override JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(long empID) { return JutakuLoanShinkokushoAdapter.GetJutakuLoanShinkokushoContainerData(Year, (int)empID); }
            public override void SetJutakuLoanShinkokushoContainerData(JutakuLoanShinkokushoContainerData containerData) { JutakuLoanShinkokushoAdapter.SetJutakuLoanShinkokushoContainerData(Year, ref containerData); }
        }

        public Part030_JutakuLoanTests()
        {
            data.CopyShipped();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        // The form's view model for employee 1, as the presenter builds it.
        private static JutakuLoanViewModel OpenForm()
        {
            var service = new AdapterService();
            var container = new UnityContainer();
            var events = new EventAggregator();
            var master = new CommonMasterModel(service);
            PortalEmployeeContainerData portal = PortalEmployeeAdapter.GetPortalEmployeeListContainerData(Year)
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 1);
            return new JutakuLoanViewModel(new EmployeeModel(container, portal, null, service, master), events, master,
                new LabelFilterModelCollection(master, service, events, container));
        }

        private static string Kind(Loan loan, out decimal? balance)
        {
            string date, kind;
            decimal? year, month, day;
            GensenChoshuhyoBizLogic.Get住宅借入金等特別控除情報_1回目(loan, Year, out date, out year, out month, out day, out kind, out balance);
            return kind;
        }

        [Fact]
        public void AHousingLoanEnteredInTheFormIsStoredAndGivesTheCreditAndTheSlipFields()
        {
            JutakuLoanViewModel form = OpenForm();
            form.住宅借入金特別控除適用数 = 1;
            form.居住開始年月日_1回目 = new DateTime(2020, 3, 1);
            form.JutakuLoanData.住宅借入金等特別控除区分_1回目 = 1;   // 住
            form.JutakuLoanData.住宅借入金等年末残高_1回目 = 25000000m;
            form.住宅借入金等特別控除額_合計 = 175000m;
            Assert.True(form.SaveJutakuLoanInfo());

            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            JutakuLoanViewModel stored = OpenForm();
            Assert.Equal(new DateTime(2020, 3, 1), stored.居住開始年月日_1回目);
            Assert.Null(stored.居住開始年月日_2回目);

            // A credit above the annual tax is shown in full as the possible credit; below it, none.
            Assert.Equal(175000m, GensenChoshuhyoBizLogic.住宅借入金等特別控除可能額の計算(new NenchoSummaryData { 年税額 = 108500m }, stored.JutakuLoanData, Year));
            Assert.Equal(0m, GensenChoshuhyoBizLogic.住宅借入金等特別控除可能額の計算(new NenchoSummaryData { 年税額 = 200000m }, stored.JutakuLoanData, Year));

            decimal? balance;
            Assert.Equal("住", Kind(stored.JutakuLoanData, out balance));
            Assert.Equal(25000000m, balance);
        }

        [Fact]
        public void AMoveInDateOutsideTheYearsBeforeTheAdjustmentGivesNoCreditAndNoSlipFields()
        {
            JutakuLoanViewModel form = OpenForm();
            form.住宅借入金特別控除適用数 = 2;
            form.居住開始年月日_1回目 = new DateTime(2015, 6, 1);
            form.居住開始年月日_2回目 = new DateTime(Year, 4, 1);   // moved in during the adjustment year
            form.JutakuLoanData.住宅借入金等特別控除区分_1回目 = 1;
            form.JutakuLoanData.住宅借入金等年末残高_1回目 = 10000000m;
            form.住宅借入金等特別控除額_合計 = 150000m;
            var summary = new NenchoSummaryData { 年税額 = 50000m };

            Assert.Equal(0m, GensenChoshuhyoBizLogic.住宅借入金等特別控除可能額の計算(summary, form.JutakuLoanData, Year));

            // With the second move-in before 1999 the same; within the years it is allowed.
            form.居住開始年月日_2回目 = new DateTime(1998, 12, 31);
            Assert.Equal(0m, GensenChoshuhyoBizLogic.住宅借入金等特別控除可能額の計算(summary, form.JutakuLoanData, Year));
            form.居住開始年月日_2回目 = new DateTime(Year - 1, 12, 31);
            Assert.Equal(150000m, GensenChoshuhyoBizLogic.住宅借入金等特別控除可能額の計算(summary, form.JutakuLoanData, Year));

            // The first entry moved in during the adjustment year is left off the slip.
            decimal? balance;
            Assert.Equal("住", Kind(form.JutakuLoanData, out balance));
            form.居住開始年月日_1回目 = new DateTime(Year, 1, 1);
            Assert.Null(Kind(form.JutakuLoanData, out balance));
            Assert.Null(balance);
        }
    }
}
