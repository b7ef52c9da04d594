using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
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
using Obtato.Kyuyo.Nencho.BizService.Util.Excel;
using Obtato.Kyuyo.Nencho.Dialogs.SeisanDialog.Models;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Export;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The over/under-payment list of the year-end program (part 033): the employees and their year
    /// come from the payroll program's KyuyoService (024) over the engine stand-in's shipped data file
    /// (a company for 2023, employees 1 and 2) in a temp folder, with each one's withheld tax and the
    /// annual tax the payroll program worked out; the list's model totals them with 075's logic. The
    /// list's view, the waiting dialog, the settlement dialog's window and the employee grid's rows
    /// are WPF, which Mono cannot load: the list is totalled as the toolbar's 集計 does behind its
    /// waiting dialog, into a plain view, and the settlement dialog is used through its view model;
    /// the employee grid's view model, which neither uses for these jobs, is made without its rows.
    /// </summary>
    public class Part033_KafusokuZeigakuTests : IDisposable
    {
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part033");
        private readonly IUnityContainer container = new UnityContainer();
        private readonly IKyuyoService service;

        public Part033_KafusokuZeigakuTests()
        {
            // The annual tax the payroll program worked out: 100,000 yen for 1, 95,000 yen for 2.
            data.WriteText(text => text.Replace("</ArrayOfRecord>",
                "  <Record><Key>1</Key><Value i:type=\"c:NenchoSummaryData\"><c:年税額>100000</c:年税額></Value></Record>\n" +
                "  <Record><Key>2</Key><Value i:type=\"c:NenchoSummaryData\"><c:年税額>95000</c:年税額></Value></Record>\n" +
                "</ArrayOfRecord>"));

            // The tax withheld over the year: 120,000 yen from 1's salary, 50,000 from 2's salary
            // and 30,000 from 2's bonus.
            var pay = new PaymentSummaryContainerData();
            pay.支給情報リスト.Add(Payment(1, 120000m, 0m));
            pay.支給情報リスト.Add(Payment(2, 50000m, 30000m));
            PaymentSummaryAdapter.SetPaymentSummaryContainerData(pay, Year);

            // The models as the bootstrapper registers them, and the list's presenter as the
            // module registers it, built while the payroll program's service is not yet
            // available; then the models are loaded.
            service = KyuyoTestData.Register(container, Year);
            container.RegisterType<KafusokuZeigakuIchiranPresenter, KafusokuZeigakuIchiranPresenter>(new ContainerControlledLifetimeManager());
            container.RegisterInstance((EmployeeGridViewModel)FormatterServices.GetUninitializedObject(typeof(EmployeeGridViewModel)));
            container.Resolve<IEmployeeModelManager>();
            container.Resolve<KafusokuZeigakuIchiranPresenter>();
            KyuyoTestData.Load(container);
            container.Resolve<IEmployeeModelManager>().Load();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        private static PaymentSummaryData Payment(long id, decimal salaryTax, decimal bonusTax)
        {
            return new PaymentSummaryData
            {
                従業員ID = id,
                Salary = new 支給情報 { 課税支給額合計 = 4000000m, 源泉徴収額合計 = salaryTax },
                Bonus = new 支給情報 { 課税支給額合計 = bonusTax == 0 ? 0 : 600000m, 源泉徴収額合計 = bonusTax },
                PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
            };
        }

        // The list's view as the presenter uses it: on loading it takes the view model and hands it
        // the sort/filter bar's model; after each totalling it pins the total row.
        private sealed class ListView : IKafusokuZeigakuView
        {
            private readonly IUnityContainer container;
            public int Pinned;

            public ListView(IUnityContainer container)
            {
                this.container = container;
            }

            public void BindViewData(KafusokuZeigakuViewModel viewModel)
            {
                var bar = container.Resolve<EmployeeSortFilterBarViewModel>();
                bar.IsUnSummarized = true;
                viewModel.SortFilterBarModel = bar;
            }

            public void FixTotalizeRecord()
            {
                Pinned++;
            }
        }

        // The toolbar's export, past its save dialog: the comma-separated format into the file.
        private sealed class Exporter : KafusokuZeigakuExporter
        {
            public Exporter(IUnityContainer container, KafusokuZeigakuViewModel viewModel)
                : base(container, viewModel)
            {
            }

            public void WriteTo(string path)
            {
                _style.FilePath = path;
                _style.ExportFormat = ExportFormat.カンマ区切り;
                SetExportInfo();
                Export(GetSource());
            }
        }

        [Fact]
        public void TheListTotalsEachEmployeesAnnualTaxAgainstWhatWasWithheld()
        {
            var presenter = container.Resolve<KafusokuZeigakuIchiranPresenter>();
            var view = new ListView(container);
            presenter.View = view;
            view.BindViewData(presenter.ViewModel);
            presenter.Load();
            KafusokuZeigakuViewModel list = presenter.ViewModel;
            Assert.False(list.CanPrint);

            list.集計(true);

            // 1: 100,000 yen with the reconstruction surtax is 102,100; 17,900 was withheld too much.
            // 2: 95,000 yen gives 96,995, cut to 96,900; 16,900 was withheld too little.
            List<KafusokuZeigakuModel> rows = list.ModelCollection.ToList();
            Assert.Equal(new[] { "見本 太郎", "見本 花子", "合計" }, rows.Select(r => r.氏名).ToArray());
            Assert.Equal(new decimal?[] { 120000m, 80000m, 200000m }, rows.Select(r => r.徴収済み税額).ToArray());
            Assert.Equal(new decimal?[] { 102100m, 96900m, 199000m }, rows.Select(r => r.確定年税額).ToArray());
            Assert.Equal(new decimal?[] { 17900m, 0m, 17900m }, rows.Select(r => r.過納税額).ToArray());
            Assert.Equal(new decimal?[] { 0m, 16900m, 16900m }, rows.Select(r => r.不足税額).ToArray());
            Assert.Equal(new[] { "未精算", "未精算", "" }, rows.Select(r => r.精算方法).ToArray());
            Assert.True(rows[2].IsTotalModel);
            Assert.Equal("2名", list.表示人数Label);
            Assert.Equal("過納税額者数： 1名", list.過納税額者数Label);
            Assert.Equal("不足税額者数： 1名", list.不足税額者数Label);
            Assert.True(list.CanPrint);
            Assert.Equal(1, view.Pinned);
            Assert.Equal(2, list.SortFilterBarModel.FilteredEmployeeNum);
            Assert.False(list.SortFilterBarModel.IsUnSummarized);

            // The printed list adds two lines under the rows, as its print collection (whose base
            // names System.Printing, which Mono lacks) makes them: the head counts.
            Assert.Equal("過納税額者数：1名　不足税額者数：1名", KafusokuZeigakuAnnotationModel.Create内訳人数(list.ModelCollection).精算方法);
            Assert.Equal("2名/2名中", KafusokuZeigakuAnnotationModel.Create合計人数(container).精算方法);

            // The exported file: the title, company and year, then a line for each row.
            string file = Path.Combine(data.Folder, "kafusoku.csv");
            new Exporter(container, list).WriteTo(file);
            string[] lines = File.ReadAllLines(file, Encoding.GetEncoding("shift_jis"));
            Assert.StartsWith("\"過不足税額一覧\",\"見本商事株式会社\"", lines[0]);
            Assert.Contains("\"過納税額者数： 1\",\"不足税額者数： 1\"", lines[1]);
            Assert.Equal("\"従業員名\",\"徴収済税額\",\"年調年税額\",\"過納税額\",\"不足税額\"", lines[2]);
            Assert.Equal(new[] { "見本 太郎,120000,102100,17900,0", "見本 花子,80000,96900,0,16900", "合計,200000,199000,17900,16900" },
                lines.Skip(3).Select(l => l.Replace("\"", "")).ToArray());

            // The grid's settlement menu narrows the totalled rows: nobody is settled by salary yet.
            presenter.ExecuteFiltering(AdjustmentType.給与精算, true);
            Assert.Equal(new[] { "合計" }, list.ModelCollection.Select(r => r.氏名).ToArray());
            Assert.False(list.CanPrint);
            Assert.Equal(0, list.過納税額者数);
            presenter.ExecuteFiltering(AdjustmentType.なし, false);
            Assert.Equal(rows.Take(2), list.ModelCollection.Take(2));
            Assert.Equal(16900m, list.ModelCollection[2].不足税額);
        }

        [Fact]
        public void CashSettlementWithAPaymentDayBeforeTheAdjustmentYearIsRefusedAndOnADayOfTheYearRecorded()
        {
            var dialog = new SeisanDialogViewModel(container, container.Resolve<EmployeeGridViewModel>());
            dialog.LoadInitializeData(service.GetAdjustTaxInfoContainerData());

            // The payroll program holds no salary or bonus paid this year: only cash is open, and
            // no payment day is set yet.
            Assert.False(dialog.IsEnableKyuyoSeisanButton);
            Assert.False(dialog.IsEnableShoyoSeisanButton);
            Assert.Equal("支給なし", dialog.給与支給日);
            Assert.True(dialog.IsGenkinSeisanChecked);
            Assert.False(dialog.IsEnableSeisanButton);
            Assert.StartsWith("現金で精算する場合は、支給日を", dialog.SeisanSummaryMessage);
            Assert.EndsWith("以降で設定してください。", dialog.SeisanSummaryMessage);

            dialog.Genkin支給日 = new DateTime(Year - 1, 12, 25);
            Assert.False(dialog.IsEnableSeisanButton);

            dialog.Genkin支給日 = new DateTime(Year, 12, 20);
            Assert.True(dialog.IsEnableSeisanButton);
            Assert.Equal("精算を実行すると、金種表に差引過不足税額が表示されます。", dialog.SeisanSummaryMessage);
            // A payment day already past on the day of settling is asked about first (MSG041).
            Assert.Equal(SeisanExecutingCheckResults.GenkinPaymentDayPassed, dialog.CheckCanGenkinSeisanExecuted(new DateTime(Year, 12, 21, 9, 0, 0)));
            Assert.Equal(SeisanExecutingCheckResults.OK, dialog.CheckCanGenkinSeisanExecuted(new DateTime(Year, 12, 20, 9, 0, 0)));

            // Settling hands both employees to the payroll program for cash on that day.
            AdjustTaxParamContainerData sent = null;
            AdjustTaxResultContainerData result = dialog.ExecuteSeisan(p => { sent = p; return service.AdjustTax(p); }, new List<long> { 1, 2 });
            Assert.Equal(AdjustTaxResultContainerData.AdjustTaxResultType.YEND_TRANSFER_SUCCEEDED, result.AdjustTaxResult);
            Assert.Equal(new DateTime(Year, 12, 20), sent.現金精算支給日);
            Assert.Equal(new long[] { 1, 2 }, sent.精算対象従業員リスト.Select(p => p.従業員ID).ToArray());
            Assert.All(sent.精算対象従業員リスト, p => Assert.Equal(精算Param.精算方法Type.現金精算, p.精算方法));

            // The payroll program has settled both in cash on that day, as the list reads it back.
            ClosingAdapter.NenchoModuleClosing();
            foreach (long id in new long[] { 1, 2 })
            {
                EmployeeNenchoStatusData status = service.GetEmployeeNenchoStatusData(id);
                Assert.True(status.Has精算が行われた);
                Assert.Equal(AdjustmentType.現金精算, status.精算形態);
                Assert.Equal(new DateTime(Year, 12, 20), status.現金精算日);
            }
        }
    }
}
