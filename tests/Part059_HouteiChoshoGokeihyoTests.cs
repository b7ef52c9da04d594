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
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Xunit;
using Record = Obtato.Tests.KyuyoTestData.Record;
using Gokeihyo = Obtato.Kyuyo.DataContract.HouteiChoshoGokeiHyoContainerData;

namespace Obtato.Tests
{
    /// <summary>
    /// The statutory report totals (part 059): the screen's model (HouteiChoshoGokeihyoModel, made
    /// by the screen's view model) loads the totals, totals the employees whose withholding slips go
    /// to the tax office (the 集計 button) and saves what is entered, over the payroll program's
    /// KyuyoService (024) and the engine stand-in's shipped data file (a company for 2023, employees
    /// 1 and 2) in a temp folder, to which the test adds their year's pay, year-end tax, the totals
    /// the engine holds and the payer's number. The presenter's confirmation, waiting dialog and the
    /// layers are WPF, and the print view model names System.Printing: neither loads under Mono, so
    /// the model is driven as the presenter and the print form drive it.
    /// </summary>
    public class Part059_HouteiChoshoGokeihyoTests : IDisposable
    {
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part059");
        private readonly IUnityContainer container = new UnityContainer();
        private readonly List<DataModifiedEventArgs> published = new List<DataModifiedEventArgs>();

        public Part059_HouteiChoshoGokeihyoTests()
        {
            // Both employees are adjusted and earned above 5,000,000, so both slips go to the tax
            // office. The engine holds the totals entered before: submitted on paper as an addition,
            // and two kinds of fees.
            data.Write(new[]
            {
                Payment(1, 6000000m, 280000m), Payment(2, 5200000m, 190000m),
                new Record { Key = "1", Value = new NenchoSummaryData { 従業員ID = 1, 年税額 = 200000m } },
                new Record { Key = "2", Value = new NenchoSummaryData { 従業員ID = 2, 年税額 = 150000m } },
                new Record
                {
                    Key = string.Empty,
                    Value = new Gokeihyo
                    {
                        全般 = new Gokeihyo.全般Type { 調書の提出区分 = Gokeihyo.全般Type.提出区分Type.追加, 提出媒体_給与 = Gokeihyo.全般Type.提出媒体Type.書面 },
                        給与所得の源泉徴収票合計表 = new Gokeihyo.給与所得の源泉徴収票合計表Type { 俸給_給与_賞与等の総額_人員 = 2, 集計対象従業員IDs = new List<long> { 1, 2 } },
                        報酬_料金_契約金及び賞金の支払調書合計表 = new Gokeihyo.報酬_料金_契約金及び賞金の支払調書合計表Type
                        {
                            原稿料_講演料等の報酬又は料金_１号該当_支払金額 = 300000m, 原稿料_講演料等の報酬又は料金_１号該当_源泉徴収税額 = 30630m,
                            弁護士_税理士等の報酬又は料金_２号該当_支払金額 = 500000m, 弁護士_税理士等の報酬又は料金_２号該当_源泉徴収税額 = 51050m,
                        },
                    },
                },
                new Record { Key = string.Empty, Value = new MynumberSalaryPayerContainerData { 給与支払者の個人番号 = Encoding.ASCII.GetBytes("123456789018") } },
            });

            // The models as the bootstrapper registers them, built while the payroll program's
            // service is not yet available, then loaded.
            KyuyoTestData.Register(container, Year);
            IEmployeeModelManager employees = container.Resolve<IEmployeeModelManager>();
            container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            employees.Load();
            container.Resolve<IEventAggregator>().GetEvent<DataModifiedEvent>().Subscribe(published.Add);
        }

        public void Dispose()
        {
            data.Dispose();
        }

        private static Record Payment(long id, decimal taxable, decimal withheld)
        {
            return new Record
            {
                Key = id.ToString(),
                Value = new PaymentSummaryData
                {
                    従業員ID = id,
                    Salary = new 支給情報 { 課税支給額合計 = taxable, 源泉徴収額合計 = withheld },
                    Bonus = new 支給情報(),
                    PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData(),
                },
            };
        }

        // The model as the screen's view model makes it and the presenter's Load fills it.
        private HouteiChoshoGokeihyoModel Loaded()
        {
            HouteiChoshoGokeihyoModel model = new HouteiChoshoGokeihyoViewModel(container).Model;
            model.Initialize();
            return model;
        }

        [Fact]
        public void TheTotalsComeOutOfTheEmployeesFiguresAndAreSaved()
        {
            HouteiChoshoGokeihyoModel model = Loaded();
            // The fees' totals are the sums of the held kinds.
            Assert.Equal(800000m, model.計_支払金額);
            Assert.Equal(81680m, model.計_源泉徴収税額);

            // 集計: both slips go to the tax office; the tax of an adjusted employee is his annual
            // tax with the reconstruction surtax (200,000 -> 204,200; 150,000 -> 153,100).
            model.集計();
            Gokeihyo.給与所得の源泉徴収票合計表Type salary = model.ContractContainer.給与所得の源泉徴収票合計表;
            Assert.Equal(2, salary.源泉徴収票を提出するもの_人員);
            Assert.Equal(11200000m, salary.源泉徴収票を提出するもの_支払金額);
            Assert.Equal(357300m, salary.源泉徴収票を提出するもの_源泉徴収税額);
            Assert.Equal(2, salary.俸給_給与_賞与等の総額_人員);
            Assert.Contains(published, e => e.Kind == DataKind.GensenChoshuhyoGokeihyo);

            // The totals and the submission kind are the engine's after a restart.
            ClosingAdapter.NenchoModuleClosing();
            HouteiChoshoGokeihyoModel reloaded = Loaded();
            Assert.Equal(2, reloaded.ContractContainer.給与所得の源泉徴収票合計表.源泉徴収票を提出するもの_人員);
            Assert.Equal(357300m, reloaded.ContractContainer.給与所得の源泉徴収票合計表.源泉徴収票を提出するもの_源泉徴収税額);
            Assert.Equal(2, reloaded.提出区分);
            Assert.Equal(11, reloaded.提出媒体_給与);
        }

        [Fact]
        public void AfterTheYearEndRunTheSalaryTotalsAreTheSumOfTheEmployeesSlips()
        {
            // Of the data file anew, only the tests' employees 3 and 4 were paid this year.
            data.Write(KyuyoTestData.TwoEmployees());
            IKyuyoService service = container.Resolve<IKyuyoService>();
            Assert.Equal(NenzeigakuModel.CalcResult.Succeed, new NenzeigakuModel(service).税額算出実行(new List<long> { 3, 4 }));

            // Their pay, 6,000,000 and 3,000,000, and the tax on their slips, the annual tax with
            // the surtax: 101,500 and 55,600.
            Gokeihyo.給与所得の源泉徴収票合計表Type salary = service.CalculateGensenChoshuhyoGokeihyo();
            Assert.Equal(2, salary.俸給_給与_賞与等の総額_人員);
            Assert.Equal(0, salary.俸給_給与_賞与等の総額_源泉徴収税額のない者);
            Assert.Equal(9000000m, salary.俸給_給与_賞与等の総額_支払金額);
            Assert.Equal(157100m, salary.俸給_給与_賞与等の総額_源泉徴収税額);
            Assert.Equal(new long[] { 3, 4 }, salary.集計対象従業員IDs);
        }

        [Fact]
        public void AMediumOrKindNotOnTheFormIsNotStored()
        {
            HouteiChoshoGokeihyoModel model = Loaded();
            // 13 is no medium of the form: not submitted (0); 14 is an optical disc. 7 is no
            // submission kind: the first one (1).
            model.提出媒体_給与 = 13;
            model.提出媒体_退職 = 14;
            model.提出区分 = 7;
            Assert.Equal(0, model.提出媒体_給与);
            Assert.Equal(14, model.提出媒体_退職);
            Assert.Equal(1, model.提出区分);

            // Leaving the box saves the totals' data.
            model.SaveHouteiChoshoGokeihyoContainerData();
            ClosingAdapter.NenchoModuleClosing();
            Gokeihyo.全般Type saved = container.Resolve<IKyuyoService>().GetHouteiChoshoGokeiHyoContainerData().全般;
            Assert.Equal(Gokeihyo.全般Type.提出媒体Type.NONE, saved.提出媒体_給与);
            Assert.Equal(Gokeihyo.全般Type.提出媒体Type.光ディスク, saved.提出媒体_退職);
            Assert.Equal(Gokeihyo.全般Type.提出区分Type.原本, saved.調書の提出区分);
        }

        [Fact]
        public void ThePrintedSheetsCarryTheTotalsAndThePayersNumberAsThePrintAsks()
        {
            Loaded().集計();

            // The print form loads the totals afresh, as the screen does: the year of the form
            // (令和5年分), the totals and the payer's own number, masked unless printed in full.
            HouteiChoshoGokeihyoModel printed = Loaded();
            Assert.Equal("05", printed.年調年度_和暦_文字列);
            Assert.Equal(11200000m, printed.ContractContainer.給与所得の源泉徴収票合計表.源泉徴収票を提出するもの_支払金額);
            Assert.Equal(81680m, printed.計_源泉徴収税額);
            Assert.True(printed.IsRegisterPayerMynumber);
            Assert.Equal(" ************", printed.個人番号又は法人番号);
            printed.MynumberVisibility = HouteiChoshoGokeihyoModel.MynumberVisibilityType.Show;
            Assert.Equal("123456789018", printed.個人番号又は法人番号);

            // One page for each sheet the print target names.
            Assert.Equal(new[] { "提出用", "控用" }, GokeihyoSheetModel.Sheets(合計表印刷対象.提出用と控用));
            Assert.Equal(new[] { "控用" }, GokeihyoSheetModel.Sheets(合計表印刷対象.控用のみ));
        }
    }
}
