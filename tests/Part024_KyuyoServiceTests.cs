using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Xml.Linq;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Xunit;

namespace Obtato.Tests
{
    // Part 024's KyuyoService as the payroll program serves it to the year-end program: the payroll
    // program (PayrollProgram) loads the year-end module from the payroll example's folder, where 024
    // lies in Nencho, and NenchoFacade.StartKyuyoService hosts the service through 024's
    // KyuyoHostController. The test is the year-end program's side of the channel, over
    // netTcpBinding on a free loopback port. The payroll engine stand-in starts from the
    // data file shipped with it (a company, employees 1 and 2) in a temp folder, with each one's
    // taxable pay as the engine reports it.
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
                KyuyoTestData.Entry("課税支給額/1", 9200000m),
                KyuyoTestData.Entry("課税支給額/2", 5000000m));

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
            Assert.True(payroll.StartKyuyoService(2024));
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
            Assert.Empty(kyuyo.GetLabelFilterContainerData().FilteringConditions);

            kyuyo.SetFilteringConditionData(new LabelFilterContainerData.FilteringConditionData { Name = "申告書未提出" });
            FuyoKojoShinkokushoContainerData fuyo = kyuyo.GetFuyoKojoShinkokushoContainerData(2);
            Assert.Equal(2, fuyo.EmployeeID);
            fuyo.Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>
            {
                new FuyoKojoShinkokushoContainerData.DependantInfoData { DependantId = 21, Name = "見本 一郎", DependType = FuyoKojoShinkokushoContainerData.DependType.Specific },
            };
            Assert.Equal(0, kyuyo.SetFuyoKojoShinkokushoContainerData(fuyo, false));

            StopPayroll();
            StartPayroll();

            Assert.Equal("申告書未提出", kyuyo.GetLabelFilterContainerData().FilteringConditions.Single().Name);
            FuyoKojoShinkokushoContainerListData read = kyuyo.GetFuyoKojoShinkokushoContainerListData(new List<long> { 1, 2 });
            Assert.Empty(read.扶養控除申告書List[0].Dependants);
            FuyoKojoShinkokushoContainerData.DependantInfoData child = read.扶養控除申告書List[1].Dependants.Single();
            Assert.Equal("見本 一郎", child.Name);
            Assert.Equal(FuyoKojoShinkokushoContainerData.DependType.Specific, child.DependType);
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
