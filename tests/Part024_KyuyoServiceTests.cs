using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Xunit;
using Kind = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.ConditionKind;
using Destination = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination;

namespace Obtato.Tests
{
    // Part 024's KyuyoService as the payroll program serves it to the year-end program: the payroll
    // program (PayrollProgram) loads the year-end module from the payroll example's folder, where 024
    // lies in Nencho, and NenchoFacade.StartKyuyoService hosts the service through 024's
    // KyuyoHostController. The test is the year-end program's side of the channel, over
    // netTcpBinding on a free loopback port. The payroll engine stand-in starts from the
    // data file shipped with it (a company, employees 1 and 2, no labels) in a temp folder, with
    // each one's pay of the year.
    public class Part024_KyuyoServiceTests : IDisposable
    {
        private readonly KyuyoTestData data = new KyuyoTestData("Part024");
        private string address;
        private PayrollProgram payroll;
        private ChannelFactory<IKyuyoService> factory;
        private IKyuyoService kyuyo;

        public Part024_KyuyoServiceTests()
        {
            data.Write(
                KyuyoTestData.Entry(1, KyuyoTestData.Pay(1, new 支給情報 { 課税支給額合計 = 8000000m }, new 支給情報 { 課税支給額合計 = 1200000m })),
                KyuyoTestData.Entry(2, KyuyoTestData.Pay(2, new 支給情報 { 課税支給額合計 = 5000000m }, new 支給情報())));

            StartPayroll();
        }

        public void Dispose()
        {
            StopPayroll();
            data.Dispose();
        }

        private void StartPayroll()
        {
            payroll = PayrollProgram.Start(data.Folder, out address);
            Assert.True(payroll.StartKyuyoService(2023));
            factory = new ChannelFactory<IKyuyoService>(new NetTcpBinding(), address);
            kyuyo = factory.CreateChannel();
        }

        // The payroll domain is not unloaded: under Mono, WCF used again after a domain that served
        // it was unloaded crashes the process. It ends with the test process.
        private void StopPayroll()
        {
            factory.Abort();
            payroll.EndHosting();
        }

        [Fact]
        public void EmployeesMasterFiltersAndADeclarationAreHandedOverAndWhatIsSavedIsReadAfterARestart()
        {
            Assert.True(payroll.IsEstablished());
            Assert.Equal(new[] { "太郎", "花子" }, kyuyo.GetPortalEmployeeListContainerData().PortalEmployeeDatas.Select(e => e.EmployeeBasicInfo.名));
            Assert.Equal("見本商事株式会社", kyuyo.GetCommonMasterContainerData().CompanyInfo.社名);

            kyuyo.SetFilteringConditionData(new LabelFilterContainerData.FilteringConditionData { Name = "申告書未提出", Kind = Kind.UserLabel });
            FuyoKojoShinkokushoContainerData fuyo = kyuyo.GetFuyoKojoShinkokushoContainerData(2);
            Assert.Equal(2, fuyo.EmployeeID);
            fuyo.Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>
            {
                new FuyoKojoShinkokushoContainerData.DependantInfoData { DependantId = 21, Name = "見本 一郎", DependType = FuyoKojoShinkokushoContainerData.DependType.Specific },
            };
            Assert.Equal(0, kyuyo.SetFuyoKojoShinkokushoContainerData(fuyo, false));

            StopPayroll();
            StartPayroll();

            Assert.Equal("申告書未提出", kyuyo.GetLabelFilterContainerData().FilteringConditions.Single(c => c.Kind == Kind.UserLabel).Name);
            FuyoKojoShinkokushoContainerListData read = kyuyo.GetFuyoKojoShinkokushoContainerListData(new List<long> { 1, 2 });
            Assert.Empty(read.扶養控除申告書List[0].Dependants);
            FuyoKojoShinkokushoContainerData.DependantInfoData child = read.扶養控除申告書List[1].Dependants.Single();
            Assert.Equal("見本 一郎", child.Name);
            Assert.Equal(FuyoKojoShinkokushoContainerData.DependType.Specific, child.DependType);
        }

        // The year-end program's labels (075) over the channel, as it loads them at the start; no
        // employee list is filtered by them.
        private LabelFilterModelCollection Labels()
        {
            var program = new UnityContainer();
            program.RegisterInstance<IEmployeeSelector>(new EmployeeSelector());
            return new LabelFilterModelCollection(new CommonMasterModel(kyuyo), kyuyo, new EventAggregator(), program);
        }

        [Fact]
        public void TheSystemLabelsAreHeldAndLabelItemsAreReadBackByTheIdsTheProgramGivesThemAlsoAfterARestart()
        {
            // The data file holds no label: the engine holds the system labels the program attaches.
            LabelFilterModelCollection labels = Labels();
            LabelFilterModel sl101 = labels.GetSystemLabel(LabelFilterModelCollection.SL101);
            Assert.Equal("朱記 社員保険料総額 登録金額訂正", sl101.Name);
            Assert.Equal(Kind.SystemLabel, sl101.Kind);
            // The company's first item is numbered 0, the second 1; each is read back once saved.
            sl101.SetEmployeeIdToConditionDetails(1, Destination.計算結果画面);
            // Set again for the same employee (a note moved and saved), the item replaces its entry.
            sl101.SetEmployeeIdToConditionDetails(1, Destination.計算結果画面, 10, 20, 0);
            Assert.Equal(10d, sl101.ConditionDetails.Single().PositionX);
            labels.GetSystemLabel(LabelFilterModelCollection.SL115).SetEmployeeIdToConditionDetails(2, Destination.申告入力);

            StopPayroll();
            StartPayroll();

            labels = Labels();
            var first = labels.GetSystemLabel(LabelFilterModelCollection.SL101).ConditionDetails.Single();
            var second = labels.GetSystemLabel(LabelFilterModelCollection.SL115).ConditionDetails.Single();
            Assert.Equal(new[] { 0L, 1L, 1L, 2L }, new[] { first.ItemID, first.ItemKey, second.ItemID, second.ItemKey });
            Assert.Equal(Destination.申告入力, kyuyo.GetFilteringConditionAttachedItemData(1).Destination);
        }

        [Fact]
        public void MyNumberShownAndPrintedAreLogged()
        {
            kyuyo.EntryLog_ShowMynumber("扶養控除申告書", "見本 花子", "002");
            payroll.EntryLog_PrintMynumber("源泉徴収票");

            var logged = XDocument.Load(data.DataFile).Descendants().Where(e => e.Name.LocalName == "Action")
                .Select(a => string.Join("|", a.Parent.Elements().Where(e => e.Name.LocalName != "Time").Select(e => e.Value)))
                .ToList();
            Assert.Equal(new[] { "表示|扶養控除申告書|見本 花子|002|", "印刷|源泉徴収票|||" }, logged);
        }

        [Fact]
        public void TaxCalculationComesBackFromThePayrollEngine()
        {
            // The annual tax at 10% less 97,500 of the taxable amount cut to thousands, and pay
            // after the employment income deduction in the table's fixed band and at 3.2 x a quarter.
            Assert.Equal(102500m, kyuyo.CalculateNenzeigaku(2000000m));
            Assert.Equal(108500m, kyuyo.CalculateNenzeigaku(2060999m));
            Assert.Equal(1070000m, kyuyo.CalculateKyuyoShotokuKojogoKingaku(1621000m));
            Assert.Equal(4360000m, kyuyo.CalculateKyuyoShotokuKojogoKingaku(6000000m));

            QueryTaxPayAmountResult pay = kyuyo.QueryTaxPayAmount(new List<long> { 1, 2 });
            Assert.True(pay.Result);
            Assert.Equal(new[] { 9200000m, 5000000m }, pay.Amount);
        }

        [Fact]
        public void AnEmployeeIdTheStoreDoesNotHoldFailsAsTheAdapterSays()
        {
            var fault = Assert.Throws<FaultException<ExceptionDetail>>(() => kyuyo.GetEmployeeBasicInfoData(99));
            Assert.Equal("DBの読み込みに失敗", fault.Detail.Message);
            Assert.Equal(typeof(SystemException).FullName, fault.Detail.Type);
            Assert.Contains("NO_DATA_EXCEPTION", fault.Detail.InnerException.Message);
            // The service goes on serving.
            Assert.Equal("花子", kyuyo.GetEmployeeBasicInfoData(2).名);
        }

        [Fact]
        public void TheYearEndRunOfAnEmployeeTheEngineDoesNotHoldIsRefusedAndCalculatesNobody()
        {
            var fault = Assert.Throws<FaultException<ExceptionDetail>>(() => kyuyo.CalculateAnnualIncome(new List<long> { 1, 99 }));
            Assert.Equal("年調計算に失敗", fault.Detail.Message);
            Assert.Contains("NO_DATA_EXCEPTION", fault.Detail.InnerException.Message);
            Assert.False(kyuyo.GetEmployeeNenchoStatusData(1).Has税額算出が行われた);
        }
    }
}
