using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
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
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
using Xunit;
using Kind = Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models.KinsyuhyoRecordModel.RecordKind;

namespace Obtato.Tests
{
    /// <summary>
    /// The denomination table of the year-end program (part 026): the employees, how each one's
    /// adjustment is settled and the company's payment day come from the payroll program's
    /// KyuyoService (024) over the engine stand-in's shipped data file in a temp folder, with each
    /// one's withheld tax and annual tax; the table's models split what is paid back in cash into
    /// notes and coins. The table's view, its grid and the waiting dialog are WPF, which Mono cannot
    /// load: the table is totalled as the toolbar's 集計 does behind its waiting dialog, and the
    /// print's rows are read from the records and the head-count line the print collection adds.
    /// </summary>
    public class Part026_KinsyuhyoTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part026");
        private readonly IUnityContainer container = new UnityContainer();

        public void Dispose()
        {
            data.Dispose();
        }

        /// <summary>
        /// The data file with how employees 1 and 2 are settled, their departments (営業部, and 第一課
        /// of 製造部), employee 2 paid daily, their annual taxes (100,000 and 95,000 yen, 102,100 and
        /// 96,900 with the surtax) and the cash payment day; then the tax each had withheld, and the
        /// models as the bootstrapper and the module register them.
        /// </summary>
        private KinsyuhyoPresenter Start(string settled1, string settled2, decimal withheld1, decimal withheld2)
        {
            data.WriteText(text =>
            {
                // Employee 1's record comes first, then employee 2's.
                string flag = "<c:Do年末調整を行う>true</c:Do年末調整を行う>";
                int at = text.IndexOf(flag) + flag.Length;
                text = text.Insert(at, "<c:精算形態>" + settled1 + "</c:精算形態>");
                at = text.IndexOf(flag, at) + flag.Length;
                text = text.Insert(at, "<c:精算形態>" + settled2 + "</c:精算形態>");
                string department = "<c:部門ID>1</c:部門ID>";
                at = text.IndexOf(department);
                text = text.Remove(at, department.Length).Insert(at, "<c:部門ID>2</c:部門ID>");
                at = text.IndexOf(department);
                text = text.Remove(at, department.Length).Insert(at, "<c:部門ID>4</c:部門ID>");
                text = text.Replace("<c:従業員コード>002</c:従業員コード>", "<c:従業員コード>002</c:従業員コード><c:支給形態>日給制</c:支給形態>");
                text = text.Replace("<c:子部門 />", "<c:子部門>" + Department(2, "営業部", 1, null) +
                    Department(3, "製造部", 1, Department(4, "第一課", 2, null)) + "</c:子部門>");
                text = text.Replace("</ArrayOfRecord>",
                    "  <Record><Key>1</Key><Value i:type=\"c:NenchoSummaryData\"><c:年税額>100000</c:年税額></Value></Record>\n" +
                    "  <Record><Key>2</Key><Value i:type=\"c:NenchoSummaryData\"><c:年税額>95000</c:年税額></Value></Record>\n" +
                    "  <Record><Key></Key><Value i:type=\"c:AdjustTaxInfoContainerData\"><c:年調精算情報><c:支払日>2024-12-20T00:00:00</c:支払日></c:年調精算情報></Value></Record>\n" +
                    "</ArrayOfRecord>");
                return text;
            });

            var pay = new PaymentSummaryContainerData();
            pay.支給情報リスト.Add(Payment(1, withheld1));
            pay.支給情報リスト.Add(Payment(2, withheld2));
            PaymentSummaryAdapter.SetPaymentSummaryContainerData(pay, Year);

            IKyuyoService service = KyuyoTestData.Register(container, Year);
            container.RegisterInstance((EventAggregator)container.Resolve<IEventAggregator>());
            container.RegisterType<KinsyuhyoPresenter, KinsyuhyoPresenter>(new ContainerControlledLifetimeManager());
            container.RegisterInstance((EmployeeGridViewModel)FormatterServices.GetUninitializedObject(typeof(EmployeeGridViewModel)));
            container.Resolve<IEmployeeModelManager>();
            var presenter = container.Resolve<KinsyuhyoPresenter>();
            KyuyoTestData.Load(container);
            container.Resolve<IEmployeeModelManager>().Load();

            // The presenter regroups the table behind its waiting dialog (WPF) when the grouping
            // changes; here the tests regroup as it does.
            presenter.ViewModel.PropertyChanged -= (PropertyChangedEventHandler)Delegate.CreateDelegate(
                typeof(PropertyChangedEventHandler), presenter, "ViewModel_PropertyChanged");

            // What the presenter's Load takes from the payroll program: the cash payment day.
            presenter.ViewModel.支給日 = service.GetAdjustTaxInfoContainerData().年調精算情報.支払日;
            return presenter;
        }

        private static string Department(long id, string name, int level, string children)
        {
            return "<c:CommonMasterContainerData.DepartmentInfoData><c:ID>" + id + "</c:ID>" +
                (children == null ? "" : "<c:子部門>" + children + "</c:子部門>") +
                "<c:部門名称>" + name + "</c:部門名称><c:階層>" + level + "</c:階層></c:CommonMasterContainerData.DepartmentInfoData>";
        }

        private static PaymentSummaryData Payment(long id, decimal withheld)
        {
            return new PaymentSummaryData
            {
                従業員ID = id,
                Salary = new 支給情報 { 課税支給額合計 = 4000000m, 源泉徴収額合計 = withheld },
                Bonus = new 支給情報(),
                PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
            };
        }

        private static decimal[] Counts(KinsyuhyoRecordModel r)
        {
            return new[] { r.一万_枚数, r.五千_枚数, r.二千_枚数, r.一千_枚数, r.五百_枚数, r.百_枚数, r.五十_枚数, r.十_枚数, r.五_枚数, r.一_枚数 };
        }

        [Fact]
        public void TheCashEachEmployeeGetsBackIsSplitIntoNotesAndCoinsAndTotalled()
        {
            var presenter = Start("現金精算", "現金精算", 120000m, 110000m);
            KinsyuhyoViewModel table = presenter.ViewModel;
            Assert.False(table.CanPrint);

            // The toolbar's 集計, as the presenter runs it behind its waiting dialog.
            table.Records = table.BizLogic.Update現金支給額();

            // 1 gets back 120,000 - 102,100 = 17,900; 2 gets back 110,000 - 96,900 = 13,100.
            List<KinsyuhyoRecordModel> rows = table.Records.ToList();
            Assert.Equal(new[] { Kind.Data, Kind.Data, Kind.GrandTotal }, rows.Select(r => r.Kind).ToArray());
            Assert.Equal(new[] { "見本 太郎", "見本 花子", null }, rows.Select(r => r.氏名).ToArray());
            Assert.Equal(new[] { 17900m, 13100m, 31000m }, rows.Select(r => r.現金支給額).ToArray());
            Assert.Equal(new decimal[] { 1, 1, 1, 0, 1, 4, 0, 0, 0, 0 }, Counts(rows[0]));
            Assert.Equal(new decimal[] { 1, 0, 1, 1, 0, 1, 0, 0, 0, 0 }, Counts(rows[1]));
            Assert.Equal(new decimal[] { 2, 1, 2, 1, 1, 5, 0, 0, 0, 0 }, Counts(rows[2]));
            Assert.Equal(new[] { 20000m, 5000m, 4000m, 1000m, 500m, 500m },
                new[] { rows[2].一万_金額, rows[2].五千_金額, rows[2].二千_金額, rows[2].一千_金額, rows[2].五百_金額, rows[2].百_金額 });
            Assert.True(rows[2].ExistsData);
            Assert.False(table.Is現金残高あり);
            Assert.Equal(2, table.EmployeeShowCount);
            Assert.Equal("2名", table.EmployeeShowCountString);
            Assert.Equal("R.06/12/20", table.支給日String);
            Assert.True(table.CanPrint);
            Assert.True(table.CanExport);

            // The print's last line under the rows: how many are shown of all employees.
            Assert.Equal("2名/2名中", KinsyuhyoAnnotationModel.Create合計人数(container).注記);

            // Without the 2,000-yen note and the coins under 100 yen: 17,900 takes two 1,000-yen
            // notes instead; nothing is left over.
            table.KinsyuSentakuModel.IsSelected二千 = false;
            table.KinsyuSentakuModel.IsSelected五十 = false;
            table.Records = table.BizLogic.Update金種内訳();
            rows = table.Records.ToList();
            Assert.Equal(new decimal[] { 1, 1, 0, 2, 1, 4, 0, 0, 0, 0 }, Counts(rows[0]));
            Assert.Equal(new decimal[] { 2, 1, 0, 5, 1, 5, 0, 0, 0, 0 }, Counts(rows[2]));
            Assert.False(table.Is現金残高あり);

            // With 10,000 and 1,000 notes only, what they cannot make up is left as the cash balance.
            foreach (var p in typeof(Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuSentakuModel).GetProperties().Where(p => p.Name.StartsWith("IsSelected")))
            {
                p.SetValue(table.KinsyuSentakuModel, p.Name == "IsSelected一万" || p.Name == "IsSelected一千");
            }
            table.Records = table.BizLogic.Update金種内訳();
            rows = table.Records.ToList();
            Assert.Equal(new decimal[] { 1, 0, 0, 7, 0, 0, 0, 0, 0, 0 }, Counts(rows[0]));
            Assert.Equal(new[] { 900m, 100m, 1000m }, rows.Select(r => r.現金残高).ToArray());
            Assert.True(table.Is現金残高あり);
        }

        [Fact]
        public void EmployeesAreSubtotalledByDepartmentOrByHowTheyArePaid()
        {
            var presenter = Start("現金精算", "現金精算", 120000m, 110000m);
            KinsyuhyoViewModel table = presenter.ViewModel;
            table.Records = table.BizLogic.Update現金支給額();
            Assert.False(table.Can小計のみ表示);

            // The toolbar's grouping by department, regrouped as the presenter does: each top
            // department with its employees or its own departments under it (1 is in 営業部, 2 in
            // 製造部's 第一課); the departments without employees are left out.
            table.SummaryMode = KinsyuhyoSummaryMode.Department;
            table.Records = table.BizLogic.Updateグループ集計();
            List<KinsyuhyoRecordModel> rows = table.Records.ToList();
            Assert.Equal(new[] { Kind.Subtotal, Kind.Subtotal, Kind.GrandTotal }, rows.Select(r => r.Kind).ToArray());
            Assert.Equal(new[] { "営業部", "製造部", "" }, rows.Select(r => r.部門).ToArray());
            Assert.Equal(new[] { 17900m, 13100m, 31000m }, rows.Select(r => r.現金支給額).ToArray());
            Assert.Equal(new decimal[] { 2, 1, 2, 1, 1, 5, 0, 0, 0, 0 }, Counts(rows[2]));
            KinsyuhyoRecordModel section = rows[1].Children.Single();
            Assert.Equal("第一課", section.部門);
            Assert.Equal(13100m, section.現金支給額);
            KinsyuhyoRecordModel employee = section.Children.Single();
            Assert.Equal("見本 花子", employee.氏名);
            Assert.Equal(2, employee.Depth);
            Assert.Same(rows[1], employee.GetParentRecord(0));
            Assert.Throws<ArgumentException>(() => employee.GetParentRecord(2));
            Assert.True(rows[0].IsFirstRecord);
            Assert.True(rows[1].IsLastRecord);
            Assert.Equal(2, table.EmployeeShowCount);
            Assert.True(table.Can小計のみ表示);

            // Grouping by how they are paid: a subtotal for monthly pay and one for daily pay.
            table.SummaryMode = KinsyuhyoSummaryMode.PaymentType;
            table.Records = table.BizLogic.Updateグループ集計();
            rows = table.Records.ToList();
            Assert.Equal(new[] { "月給制", "日給制", "" }, rows.Select(r => r.支給形態).ToArray());
            Assert.Equal(new[] { 17900m, 13100m, 31000m }, rows.Select(r => r.現金支給額).ToArray());
            Assert.Equal("見本 花子", rows[1].Children.Single().氏名);
            Assert.Equal("日給制", rows[1].ScrollTip);
        }

        [Fact]
        public void OnlyCashRefundsAreListedAndAnUnknownGroupingIsRefused()
        {
            // 1 is settled in cash but owes tax (90,000 withheld against 102,100); 2 gets 13,100 back
            // through the salary: neither is paid anything in cash.
            var presenter = Start("現金精算", "給与精算", 90000m, 110000m);
            KinsyuhyoViewModel table = presenter.ViewModel;

            table.Records = table.BizLogic.Update現金支給額();

            // The presenter tells the user there is no cash to pay (MSG025); nothing can be printed.
            Assert.False(table.BizLogic.Exists現金支給額);
            KinsyuhyoRecordModel total = table.Records.Single();
            Assert.Equal(Kind.GrandTotal, total.Kind);
            Assert.False(total.ExistsData);
            Assert.Equal(0m, total.現金支給額);
            Assert.Equal("", table.EmployeeShowCountString);
            Assert.Equal("", table.支給日String);
            Assert.False(table.CanPrint);
            Assert.False(table.CanExport);

            table.SummaryMode = (KinsyuhyoSummaryMode)9;
            Assert.Throws<InvalidOperationException>(() => table.BizLogic.Updateグループ集計());
        }
    }
}
