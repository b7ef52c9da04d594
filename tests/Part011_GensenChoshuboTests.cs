using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models;
using Xunit;
using Record = Obtato.Tests.KyuyoTestData.Record;

namespace Obtato.Tests
{
    /// <summary>
    /// The withholding ledger (part 011): an employee's ledger models (monthly pay and bonus rows,
    /// their totals, the previous employer's line, the year-end adjustment column, attendance) as
    /// the ledger's print model builds them, over the payroll program's KyuyoService (024) and the
    /// engine stand-in's data file in a temp folder, to which the test adds a year of pay, bonuses,
    /// attendance and year-end figures for employees 1 and 2. The print model and its collection
    /// (GensenChoshuboModel, GensenChoshuboModelCollection) implement the print frame's interface,
    /// whose paper orientation is a System.Printing type, and the forms lay the models out on WPF
    /// pages: neither loads under Mono, so the models under them are built as the print model does.
    /// </summary>
    public class Part011_GensenChoshuboTests : IDisposable
    {
        private readonly KyuyoTestData data = new KyuyoTestData("Part011");

        public void Dispose()
        {
            data.Dispose();
        }

        /// <summary>The shipped company and employees, for the year given, with the test's records added.</summary>
        private void WriteData(int year, Action<List<Record>> change)
        {
            data.Write(records =>
            {
                records.Select(r => r.Value).OfType<CommonMasterContainerData>().Single().処理中年調年度 = year;
                change(records);
            });
        }

        private static PortalEmployeeContainerData Employee(List<Record> records, long id)
        {
            return records.Select(r => r.Value).OfType<PortalEmployeeContainerData>().Single(p => p.EmployeeID == id);
        }

        private static void Add(List<Record> records, long id, object value)
        {
            records.Add(new Record { Key = id.ToString(), Value = value });
        }

        private static 給与手当等支給 Pay(DateTime date, decimal total, decimal insurance, decimal tax)
        {
            return new 給与手当等支給
            {
                Is支給対象 = true, 支給月日 = date, 総支給金額 = total, 社会保険料等の控除額 = insurance,
                社会保険料等控除後の給与等の金額 = total - insurance, 扶養親族等の数 = 1, 算出税額 = tax, 差引徴収税額 = tax,
            };
        }

        private static 給与賞与等明細 Slip(DateTime date, decimal basic, decimal total, decimal insurance, decimal tax, decimal residentTax)
        {
            return new 給与賞与等明細
            {
                Is支給対象 = true, 支給月日 = date, 基本給 = basic, 支給額計 = total, 課税対象額 = total - 10000m,
                健康保険料 = insurance / 3, 厚生年金保険料 = insurance / 3, 雇用保険料 = insurance / 3, 社会保険料合計 = insurance,
                所得税 = tax, 住民税 = residentTax, 控除額計 = insurance + tax + residentTax, 差引支給額 = total - insurance - tax - residentTax,
            };
        }

        private static 賞与等 Bonus(DateTime date, decimal total, decimal insurance, decimal tax)
        {
            return new 賞与等
            {
                Is支給対象 = true, 支給月日 = date, 総支給金額 = total, 社会保険料等の控除額 = insurance,
                社会保険料等控除後の給与等の金額 = total - insurance, 前月の社会保険料等控除後の給与等の金額 = 255000m,
                扶養親族等の数 = 1, 算出税額 = tax, 差引徴収税額 = tax, 税率 = 4.084m,
            };
        }

        /// <summary>
        /// Employee 1 is paid all year (300,000 a month, two bonuses of 500,000) and has settled the
        /// year-end adjustment in the way given; employee 2 is paid from July and joined from another
        /// employer on the date given.
        /// </summary>
        private void WriteYear(int year, DateTime joined, AdjustmentType settledIn)
        {
            WriteData(year, records =>
            {
                PortalEmployeeContainerData taro = Employee(records, 1);
                taro.NenchoStatus.精算形態 = settledIn;
                taro.NenchoStatus.Has精算が行われた = true;

                var ledger1 = new 従業員賃金台帳 { 従業員ID = 1 };
                var attendance1 = new 勤怠情報 { 従業員ID = 1 };
                for (int month = 1; month <= 12; month++)
                {
                    var date = new DateTime(year, month, 25);
                    ledger1.給与手当等支給リスト.Add(Pay(date, 300000m, 45000m, 5000m));
                    ledger1.給与手当等支給明細リスト.Add(Slip(date, 280000m, 300000m, 45000m, 5000m, 10000m));
                    // 160 hours in the engine's unit (5 a second).
                    attendance1.勤怠集計情報リスト.Add(new 勤怠集計情報 { 労働日数_所定 = 20m, 労働時間_所定内 = 160m * 18000m });
                }
                foreach (int month in new[] { 7, 12 })
                {
                    var date = new DateTime(year, month, 10);
                    ledger1.賞与等リスト.Add(Bonus(date, 500000m, 75000m, 17357m));
                    ledger1.賞与等明細リスト.Add(Slip(date, 500000m, 500000m, 75000m, 17357m, 0m));
                }
                Add(records, 1, ledger1);
                Add(records, 1, attendance1);
                Add(records, 1, new PaymentSummaryData
                {
                    従業員ID = 1,
                    Salary = new 支給情報 { 課税支給額合計 = 3480000m, 社会保険料合計 = 540000m, 源泉徴収額合計 = 60000m },
                    Bonus = new 支給情報 { 課税支給額合計 = 1000000m, 社会保険料合計 = 150000m, 源泉徴収額合計 = 34714m },
                    PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
                });
                Add(records, 1, new NenchoSummaryData { 従業員ID = 1, 給与所得控除後の金額 = 3144000m, 基礎控除 = 480000m, 年税額 = 70000m });

                var ledger2 = new 従業員賃金台帳 { 従業員ID = 2 };
                for (int month = 1; month <= 12; month++)
                {
                    var date = new DateTime(year, month, 25);
                    ledger2.給与手当等支給リスト.Add(month < 7 ? new 給与手当等支給() : Pay(date, 250000m, 37500m, 4000m));
                    ledger2.給与手当等支給明細リスト.Add(month < 7 ? new 給与賞与等明細() : Slip(date, 250000m, 250000m, 37500m, 4000m, 0m));
                }
                Add(records, 2, ledger2);
                Add(records, 2, new ZenshokuInfoContainerData
                {
                    EmployeeID = 2,
                    EmployeeEntranceInfo = new ZenshokuInfoContainerData.EmployeeEntranceInfoData { IsTaxedOnPreviousJob = true, EntranceDate = joined },
                    PreviousJobInfo = new ZenshokuInfoContainerData.PreviousJobInfoData { TotalPaymentAmount = 1200000m, TotalSocialInsAmount = 180000m, IncomeTax = 25000m },
                });
                Add(records, 2, new PaymentSummaryData
                {
                    従業員ID = 2,
                    Salary = new 支給情報 { 課税支給額合計 = 1440000m, 社会保険料合計 = 225000m, 源泉徴収額合計 = 24000m },
                    Bonus = new 支給情報(),
                    PreviousJob = joined.Year == year ? new ZenshokuInfoContainerData.PreviousJobInfoData { TotalPaymentAmount = 1200000m, TotalSocialInsAmount = 180000m, IncomeTax = 25000m }
                        : new ZenshokuInfoContainerData.PreviousJobInfoData(),
                });
            });
        }

        /// <summary>
        /// One employee's ledger as its print model (GensenChoshuboModel) builds it: the year-end
        /// program's models over KyuyoService, and the employee's wage ledger, attendance and
        /// summaries fetched from the service for that employee alone.
        /// </summary>
        private sealed class Ledger
        {
            public GensenChoshuboSalaryModel Salary;
            public GensenChoshuboBonusModel Bonus;
            public GensenChoshuboNenchoModel Nencho;
            public GensenChoshuboKintaiModel Kintai;
            public GensenChoshuboZenshokuModel Zenshoku;
            public GensenChoshuboTotalModel Total;
            public GensenChoshuboEmployeeModel Employee;
        }

        private static Ledger Open(int year, long id)
        {
            var container = new UnityContainer();
            IKyuyoService service = KyuyoTestData.Register(container, year);
            ServiceState.BeAvailable();
            var master = container.Resolve<CommonMasterModel>();
            master.Load();
            var items = container.Resolve<MeisaiKomokuModelManager>();
            items.LoadMeisaiKomokuList();
            items.LoadGensenSetteiItems();

            PortalEmployeeContainerData portal = service.GetPortalEmployeeListContainerData().PortalEmployeeDatas.Single(p => p.EmployeeID == id);
            var employee = new EmployeeModel(container, portal, null, service, master);
            var ids = new List<long> { id };
            PaymentSummaryData payment = service.GetPaymentSummaryContainerData(ids).支給情報リスト[0];
            NenchoSummaryData summary = service.GetNenchoSummaryContainerData(ids).年調集計情報リスト[0];
            従業員賃金台帳 wages = service.GetChinginDaichoContainerData(ids).従業員賃金台帳リスト[0];
            勤怠情報 attendance = service.GetKintaiSummaryContainerData(ids).勤怠情報リスト[0];

            var ledger = new Ledger();
            ledger.Salary = new GensenChoshuboSalaryModel(wages.従業員ID, employee, wages.給与手当等支給リスト, wages.給与手当等支給明細リスト,
                employee.ZenshokuInfoContainerData, payment, summary, employee.EmployeeNenchoStatusData, master, items);
            ledger.Bonus = new GensenChoshuboBonusModel(wages.従業員ID, employee, wages.賞与等リスト, wages.賞与等明細リスト, payment, summary, employee.EmployeeNenchoStatusData);
            ledger.Nencho = new GensenChoshuboNenchoModel(employee, payment, summary,
                employee.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfo, employee.KihaishoKojoShinkokushoContainerData.calc);
            ledger.Kintai = new GensenChoshuboKintaiModel(wages.従業員ID, employee, wages.給与手当等支給明細リスト, attendance.勤怠集計情報リスト, master, items);
            ledger.Zenshoku = new GensenChoshuboZenshokuModel(employee, master);
            ledger.Total = new GensenChoshuboTotalModel(ledger.Salary, ledger.Bonus, ledger.Zenshoku);
            ledger.Employee = new GensenChoshuboEmployeeModel(year, employee.EmployeeBasicInfoData, employee.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo,
                employee.FuyoKojoShinkokushoContainerData, new DepartmentModel(new CommonMasterContainerData.DepartmentInfoData(), null, 0), true);
            return ledger;
        }

        [Fact]
        public void TheLedgerOfEachEmployeeCarriesHisPayBonusesTotalsAndAdjustment()
        {
            WriteYear(2023, new DateTime(2023, 7, 1), AdjustmentType.給与精算);

            // Employee 1: the monthly rows and their totals; the adjustment (annual tax 70,000 with
            // the 2.1% surtax, 71,400, less the 94,714 withheld) is refunded in December's second row.
            Ledger taro = Open(2023, 1);
            GensenChoshuboSalaryModel salary = taro.Salary;
            Assert.Equal(1, salary.支給月日の月_月区分1_1行目);
            Assert.Equal(25, salary.支給月日の日_月区分1_1行目);
            Assert.Equal(300000m, salary.総支給金額_月区分12_1行目Amt);
            Assert.Equal(255000m, salary.社会保険等の控除後の額_月区分12_1行目Amt);
            Assert.Null(salary.支給月日の月_月区分1_2行目);
            Assert.Equal(-23314m, salary.年末調整による過不足税額_月区分12_2行目TxA);
            Assert.Equal(3600000m, salary.総支給金額_計TA);
            Assert.Equal(60000m, salary.算出税額_計TxA);
            Assert.Equal(60000m - 23314m, salary.差引徴収税額_計TxA);
            Assert.Equal(3360000m, salary.基本給_給与計TA);
            Assert.Equal(240000m, salary.その他支給_給与計TA);
            Assert.Equal(120000m, salary.住民税_給与計TTxA);

            GensenChoshuboBonusModel bonus = taro.Bonus;
            Assert.Equal(7, bonus.支給月日の月_1行目);
            Assert.Equal(425000m, bonus.社会保険等の控除後の額_2行目Amt);
            Assert.Equal(4.084m, bonus.税率_賞与区分1TxR);
            Assert.Null(bonus.年末調整による過不足税額_2行目TxA);
            Assert.Equal(34714m, bonus.差引徴収税額_計TxA);

            Assert.Equal(3480000m + 980000m, taro.Total.課税対象額_合計TA);
            Assert.Equal(60000m + 34714m, taro.Total.所得税_合計TTxA);

            GensenChoshuboNenchoModel nencho = taro.Nencho;
            Assert.Equal(3480000m, nencho.給料手当の金額Amt);
            Assert.Equal(4480000m, nencho.給料賞与の合計金額TA);
            Assert.Equal(690000m, nencho.給与等からの社会保険料控除分DA);
            Assert.Equal(71400m, nencho.復興税含む年調年税額TxA);
            Assert.Equal(-23314m, nencho.差引超過額または不足額Amt);

            // Hours in the company's decimal notation.
            Assert.Equal("160.00", taro.Kintai.所定内労働時間_月区分1);
            Assert.Equal("1920.00", taro.Kintai.所定内労働時間_計);
            Assert.Equal("240.00", taro.Kintai.所定労働日数_計);

            // He is taxed in the 甲 column: the ledger marks that column, as its official-use column does.
            Assert.Equal("***", taro.Employee.税額表_甲欄_官庁用);
            Assert.Equal("*", taro.Employee.税額表_甲欄_ヒサゴ用);
            Assert.Equal("", taro.Employee.税額表_乙欄_ヒサゴ用);
            Assert.True(taro.Employee.申告の有無_有);

            // Employee 2: paid from July, the previous employer on the first row's second line and
            // in the totals, no adjustment yet.
            Ledger hanako = Open(2023, 2);
            GensenChoshuboSalaryModel salary2 = hanako.Salary;
            Assert.Null(salary2.総支給金額_月区分1_1行目Amt);
            Assert.Equal(7, salary2.支給月日の月_月区分7_1行目);
            Assert.Equal("前", salary2.支給月日の月_月区分1_2行目);
            Assert.Equal("職", salary2.支給月日の日_月区分1_2行目);
            Assert.Equal(1020000m, salary2.社会保険等の控除後の額_月区分1_2行目Amt);
            Assert.Equal(25000m, salary2.差引徴収税額_月区分1_2行目TxA);
            Assert.Null(salary2.年末調整による過不足税額_月区分12_2行目TxA);
            Assert.Equal(1500000m + 1200000m, salary2.総支給金額_計TA);
            Assert.Equal(24000m + 25000m, salary2.差引徴収税額_計TxA);
            Assert.Equal(1440000m + 1200000m, hanako.Total.課税対象額_合計TA);
            Assert.Equal(2640000m, hanako.Nencho.給料手当の金額Amt);
        }

        [Fact]
        public void APreviousJobOfAnEarlierYearAndABonusSettlementStayOffTheSalaryRows()
        {
            // Employee 2's previous employer is entered with a date of the year before: the ledger
            // leaves it off. Employee 1 settled in the December bonus: the adjustment goes on the
            // last bonus row instead of the salary rows.
            WriteYear(2023, new DateTime(2022, 7, 1), AdjustmentType.賞与精算);

            Ledger hanako = Open(2023, 2);
            Assert.Null(hanako.Salary.支給月日の月_月区分1_2行目);
            Assert.Null(hanako.Salary.総支給金額_月区分1_2行目Amt);
            Assert.Equal(1500000m, hanako.Salary.総支給金額_計TA);
            Assert.Equal(24000m, hanako.Salary.差引徴収税額_計TxA);
            Assert.Null(hanako.Zenshoku.課税対象額_前職TA);
            Assert.Equal(1440000m, hanako.Total.課税対象額_合計TA);

            Ledger taro = Open(2023, 1);
            Assert.Null(taro.Salary.年末調整による過不足税額_月区分12_2行目TxA);
            Assert.Equal(60000m, taro.Salary.差引徴収税額_計TxA);
            Assert.Null(taro.Bonus.年末調整による過不足税額_1行目TxA);
            Assert.Equal(-23314m, taro.Bonus.年末調整による過不足税額_2行目TxA);
            Assert.Equal(17357m - 23314m, taro.Bonus.差引徴収税額_2行目TxA);
            Assert.Equal(34714m - 23314m, taro.Bonus.差引徴収税額_計TxA);
        }

        [Fact]
        public void TheIncomeAdjustmentTakesTheTaxableIncomeToZeroNotBelow()
        {
            // Employee 1 earns 9,200,000 and has a son of 20 marked for the income amount
            // adjustment: (9,200,000 - 8,500,000) / 10 = 70,000 comes off his 7,250,000 after the
            // employment deduction. His deductions of 7,200,000 leave 50,000 before the adjustment
            // and nothing after it.
            WriteData(2023, records =>
            {
                var wages = new 従業員賃金台帳 { 従業員ID = 1 };
                for (int month = 1; month <= 12; month++)
                {
                    wages.給与手当等支給リスト.Add(new 給与手当等支給());
                    wages.給与手当等支給明細リスト.Add(new 給与賞与等明細());
                }
                Add(records, 1, wages);
                Add(records, 1, new 勤怠情報 { 従業員ID = 1 });
                Add(records, 1, KyuyoTestData.Pay(1, new 支給情報 { 課税支給額合計 = 9200000m, 社会保険料合計 = 6090000m }, new 支給情報()));
                Add(records, 1, new NenchoSummaryData { 従業員ID = 1, 給与所得控除後の金額 = 7250000m, 基礎控除 = 480000m, 扶養控除 = 630000m });
                Add(records, 1, new FuyoKojoShinkokushoContainerData
                {
                    EmployeeID = 1,
                    PersonalInfo = new FuyoKojoShinkokushoContainerData.PersonalInfoData { DoDependDeductConfig = true },
                    SpouseInfo = new FuyoKojoShinkokushoContainerData.SpouseInfoData(),
                    Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>
                    {
                        new FuyoKojoShinkokushoContainerData.DependantInfoData
                        {
                            DependantId = 11, Name = "見本 一郎", Birthday = new DateTime(2003, 5, 10),
                            DependType = FuyoKojoShinkokushoContainerData.DependType.Specific, IsLivingTogether = true, IncomeAmountAdjustment = true,
                        },
                    },
                    IaaDependentInfo = new FuyoKojoShinkokushoContainerData.IaaDependentInfoData(),
                    DepRetirements = new List<FuyoKojoShinkokushoContainerData.DepRetirementData>(),
                });
            });

            GensenChoshuboNenchoModel nencho = Open(2023, 1).Nencho;
            Assert.Equal(50000m, nencho.差引課税給与所得金額H30Amt);
            Assert.Equal(0m, nencho.差引課税給与所得金額R02Amt);
        }
    }
}
