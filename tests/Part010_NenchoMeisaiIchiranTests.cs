using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml.Linq;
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
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The year-end detail list of module 010: one row (NenchoMeisaiIchiranModel) per employee, its
    /// figures worked out by 075's logic from what the payroll program's KyuyoService (024) serves over
    /// the engine stand-in's shipped data file (a company for 2023, employees 1 and 2) in a temp
    /// folder, with each one's pay for the year and the summary of an earlier annual calculation, and
    /// the tests' own employees 3 and 4 (KyuyoTestData.TwoEmployees), whose annual calculation is run.
    /// The list's view model derives from the print frame's collection, whose page orientation is a
    /// System.Printing type, and a row's Load ends in the housing-loan form's sticky notes
    /// (ShinkokushoModelBase.FillFusenModel, WPF colours): Mono loads neither. So the rows are made as
    /// the view model's CreateDataSource makes them, over employees loaded as the row's Load loads
    /// them, with the two declaration models the figures read loaded as that Load does.
    /// </summary>
    public class Part010_NenchoMeisaiIchiranTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part010");
        private readonly IUnityContainer container = new UnityContainer();

        /// <summary>The container as the bootstrapper sets it up (the per-employee detail's tests, part 077, use it too).</summary>
        internal IUnityContainer Container
        {
            get { return container; }
        }

        public Part010_NenchoMeisaiIchiranTests()
        {
            // The summary of an earlier annual calculation of the engine for 1 and 2 (pay after the
            // deduction, the basic deduction, and a dependant for 2), and the tests' own two employees.
            data.Write(KyuyoTestData.TwoEmployees().Concat(new[]
            {
                KyuyoTestData.Entry(1, new NenchoSummaryData { 従業員ID = 1, 給与所得控除後の金額 = 2760000m, 基礎控除 = 480000m }),
                KyuyoTestData.Entry(2, new NenchoSummaryData { 従業員ID = 2, 給与所得控除後の金額 = 2440000m, 基礎控除 = 480000m, 扶養控除 = 380000m }),
            }).ToArray());

            // The year's pay: 1 has a salary of 4,000,000 yen; 2 a salary of 3,000,000 and a bonus
            // of 600,000.
            var pay = new PaymentSummaryContainerData();
            pay.支給情報リスト.Add(Payment(1, 4000000m, 0m, 600000m, 90000m));
            pay.支給情報リスト.Add(Payment(2, 3000000m, 600000m, 500000m, 40000m));
            PaymentSummaryAdapter.SetPaymentSummaryContainerData(pay, Year);

            // The models as the bootstrapper registers them, the employee selector made while the
            // payroll program's service is not yet available; then the models are loaded.
            KyuyoTestData.Register(container, Year);
            container.Resolve<IEmployeeModelManager>();
            container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            container.Resolve<IEmployeeModelManager>().Load();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        internal static PaymentSummaryData Payment(long id, decimal salary, decimal bonus, decimal socialInsurance, decimal withheld)
        {
            return KyuyoTestData.Pay(id, new 支給情報 { 課税支給額合計 = salary, 社会保険料合計 = socialInsurance, 源泉徴収額合計 = withheld }, new 支給情報 { 課税支給額合計 = bonus });
        }

        // The employees the selector shows, loaded as a row's Load loads them.
        internal EmployeeModel[] LoadEmployees()
        {
            EmployeeModel[] employees = container.Resolve<IEmployeeModelManager>().GetEmployeeModelsByDefaultSelector().ToArray();
            foreach (EmployeeModel employee in employees)
            {
                employee.LoadEmployeeBasicInfo();
                employee.LoadEmployeeNenchoStatus();
                employee.LoadNenchoSummaryData();
                employee.LoadShinkokushoEmployeeInfo();
                employee.LoadZenshokuInfo();
                employee.LoadPaymentSummaryData();
                employee.LoadJutakuLoanShinkokusho();
            }
            return employees;
        }

        // The list's rows for the employees the selector shows.
        private NenchoMeisaiIchiranModel[] OpenList()
        {
            var list = new NenchoMeisaiIchiranModelCollection();
            foreach (EmployeeModel employee in LoadEmployees())
            {
                var row = new NenchoMeisaiIchiranModel(employee, container, container.Resolve<IEventAggregator>(),
                    container.Resolve<CommonMasterModel>(), container.Resolve<LabelFilterModelCollection>());
                row.基配所控除Model.Load();
                row.保険料控除Model.Load();
                list.Add(row);
            }
            return list.ToArray();
        }

        [Fact]
        public void TheListShowsEachEmployeesPayDeductionsTaxAndOverOrUnderPayment()
        {
            NenchoMeisaiIchiranModel[] rows = OpenList().Take(2).ToArray();

            Assert.Equal(new[] { "見本 太郎", "見本 花子" }, rows.Select(r => r.氏名).ToArray());
            Assert.Equal(new[] { "○", "○" }, rows.Select(r => r.年調対象String).ToArray());
            Assert.Equal(new[] { 4000000m, 3600000m }, rows.Select(r => r.課税支給額_合計TA).ToArray());
            Assert.Equal(new[] { 2760000m, 2440000m }, rows.Select(r => r.給与所得控除後の金額Amt).ToArray());
            Assert.Equal(new[] { 600000m, 500000m }, rows.Select(r => r.社会保険料給与控除分_合計TA).ToArray());
            Assert.Equal(new[] { 0m, 380000m }, rows.Select(r => r.扶養控除額DA).ToArray());
            // Social insurance, the basic deduction and 2's dependant.
            Assert.Equal(new[] { 1080000m, 1360000m }, rows.Select(r => r.所得控除額の合計額TDA).ToArray());
            Assert.Equal(new[] { 1680000m, 1080000m }, rows.Select(r => r.差引課税給与所得Amt).ToArray());
            Assert.Equal(new[] { 84000m, 54000m }, rows.Select(r => r.年税額TxA).ToArray());
            // With the reconstruction surtax, cut to hundreds: 85,764 and 55,134.
            Assert.Equal(new[] { 85700m, 55100m }, rows.Select(r => r.確定年税額TxA).ToArray());
            Assert.Equal(new[] { 90000m, 40000m }, rows.Select(r => r.源泉徴収額_合計TA).ToArray());
            Assert.Equal(new[] { -4300m, 15100m }, rows.Select(r => r.差引過不足_税額TxA).ToArray());
            Assert.Equal(new[] { 4300m, 15100m }, rows.Select(r => r.差引過不足_税額_絶対値TxA).ToArray());
            Assert.Equal(new[] { "超過", "不足" }, rows.Select(r => r.差引過不足_超過不足).ToArray());
        }

        [Fact]
        public void TheYearEndRunGivesTheRowsTheFiguresOfTheRules()
        {
            var run = new NenzeigakuModel(container.Resolve<IKyuyoService>());
            Assert.Equal(NenzeigakuModel.CalcResult.Succeed, run.税額算出実行(new List<long> { 3, 4 }));
            NenchoMeisaiIchiranModel[] rows = OpenList().Skip(2).ToArray();
            Assert.Equal(new[] { "山田 一郎", "佐藤 二郎" }, rows.Select(r => r.氏名).ToArray());

            // 3: 6,000,000 of pay is 1,500,000 x 3.2 - 440,000 = 4,360,000 after the deduction; social
            // insurance 900,000, basic 480,000, the spouse 380,000 and the son of 19 630,000 (the
            // daughter of 9 none) leave 1,970,000: 10% - 97,500 = 99,500, with the surtax 101,589.5
            // cut to 101,500; 200,000 was withheld. 4: 3,000,000 is 750,000 x 2.8 - 80,000 =
            // 2,020,000; less 450,000 and 480,000, 1,090,000 at 5% = 54,500, then 55,644.5 -> 55,600.
            Assert.Equal(new[] { 4360000m, 2020000m }, rows.Select(r => r.給与所得控除後の金額Amt).ToArray());
            Assert.Equal(new[] { 900000m, 450000m }, rows.Select(r => r.社会保険料給与控除分_合計TA).ToArray());
            Assert.Equal(new[] { 480000m, 480000m }, rows.Select(r => r.基礎控除額DA).ToArray());
            Assert.Equal(new[] { 380000m, 0m }, rows.Select(r => r.配偶者の控除額DA).ToArray());
            Assert.Equal(new[] { 630000m, 0m }, rows.Select(r => r.扶養控除額DA).ToArray());
            Assert.Equal(new[] { 2390000m, 930000m }, rows.Select(r => r.所得控除額の合計額TDA).ToArray());
            Assert.Equal(new[] { 1970000m, 1090000m }, rows.Select(r => r.差引課税給与所得Amt).ToArray());
            Assert.Equal(new[] { 99500m, 54500m }, rows.Select(r => r.年税額TxA).ToArray());
            Assert.Equal(new[] { 101500m, 55600m }, rows.Select(r => r.確定年税額TxA).ToArray());
            Assert.Equal(new[] { -98500m, -4400m }, rows.Select(r => r.差引過不足_税額TxA).ToArray());
        }

        [Fact]
        public void AHousingLoanCreditEnteredInTheListIsStoredAndTakenOffTheTax()
        {
            NenchoMeisaiIchiranModel row = OpenList()[0];
            row.住宅借入金特別控除_適用数 = 1;
            row.住宅借入金特別控除_居住開始年月日_1回目 = new DateTime(2020, 3, 1);
            row.住宅借入金特別控除額_1回目_DA = 20000m;
            // The list saves the row as it does after its housing-loan dialog.
            row.Save();

            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            NenchoMeisaiIchiranModel stored = OpenList()[0];
            Assert.Equal(1, stored.住宅借入金特別控除_適用数);
            Assert.Equal(new DateTime(2020, 3, 1), stored.住宅借入金特別控除_居住開始年月日_1回目);
            Assert.Null(stored.住宅借入金特別控除_居住開始年月日_2回目);
            Assert.Equal(20000m, stored.住宅借入金特別控除額_合計_TDA);
            Assert.Equal(84000m, stored.年税額TxA);
            Assert.Equal(64000m, stored.差引年税額TxA);
            Assert.Equal(65300m, stored.確定年税額TxA);
            Assert.Equal(-24700m, stored.差引過不足_税額TxA);
        }

        [Fact]
        public void ACreditWithoutAHousingLoanAndPayOverTwentyMillionAreNotAdjusted()
        {
            // A credit typed in while no housing loan is applied counts for nothing.
            NenchoMeisaiIchiranModel row = OpenList()[1];
            row.住宅借入金特別控除額_1回目_DA = 30000m;
            Assert.Equal(0m, row.住宅借入金特別控除額_1回目_DA);
            Assert.Equal(0m, row.住宅借入金特別控除額_合計_TDA);
            Assert.Equal(54000m, row.年税額TxA);
            Assert.Equal(54000m, row.差引年税額TxA);

            // Pay above 20 million yen leaves the employee out of the adjustment: no deductions,
            // no tax and no over- or under-payment, and the row says why.
            var pay = new PaymentSummaryContainerData();
            pay.支給情報リスト.Add(Payment(1, 20000001m, 0m, 600000m, 90000m));
            PaymentSummaryAdapter.SetPaymentSummaryContainerData(pay, Year);
            NenchoMeisaiIchiranModel over = OpenList()[0];
            Assert.Equal("(2000万超)", over.年調対象String);
            Assert.Equal(0m, over.所得控除額の合計額TDA);
            Assert.Equal(0m, over.差引課税給与所得Amt);
            Assert.Equal(0m, over.差引過不足_税額TxA);
            Assert.Equal("(年調未済)", over.差引過不足_超過不足);
        }
    }
}
