using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Xunit;

namespace Obtato.Tests
{
    // Part 024's KyuyoService as the payroll program serves it to the year-end program. The payroll
    // program is a domain of its own with its own config file: there the exports of 024 are composed
    // with MEF as part 020's loader composes them, and KyuyoHostController hosts the service as
    // NenchoFacade.StartKyuyoService does. The test is the year-end program's side of the channel.
    // Mono's WCF opens a netNamedPipeBinding host but builds no client channel for it, so the config
    // names netTcpBinding on a free loopback port. The payroll engine stand-in starts from the
    // data file shipped with it (a company, employees 1 and 2) in a temp folder, with each one's
    // taxable pay as the engine reports it.
    public class Part024_KyuyoServiceTests : IDisposable
    {
        private readonly KyuyoTestData data = new KyuyoTestData("Part024");
        private readonly string address;
        private PayrollProgram payroll;
        private ChannelFactory<IKyuyoService> factory;
        private IKyuyoService kyuyo;

        public Part024_KyuyoServiceTests()
        {
            data.Write(
                KyuyoTestData.Entry("課税支給額/1", 9200000m),
                KyuyoTestData.Entry("課税支給額/2", 5000000m));

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            address = "net.tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/Obtato/Kyuyo/KyuyoService";
            listener.Stop();
            // Mono's WCF wants the unnamed service behavior declared when a service is configured.
            File.WriteAllText(ConfigFile,
                "<configuration><system.serviceModel>" +
                "<behaviors><serviceBehaviors><behavior name=\"\" /></serviceBehaviors></behaviors>" +
                "<services><service name=\"Nencho.Obtato.Kyuyo.BizService.KyuyoService\">" +
                "<endpoint address=\"" + address + "\" binding=\"netTcpBinding\" contract=\"Nencho.Obtato.Kyuyo.ServiceContract.IKyuyoService\" />" +
                "</service></services></system.serviceModel></configuration>");
            StartPayroll();
        }

        public void Dispose()
        {
            StopPayroll();
            data.Dispose();
        }

        private string ConfigFile
        {
            get { return Path.Combine(data.Folder, "Payroll.exe.config"); }
        }

        private void StartPayroll()
        {
            AppDomain payrollDomain = AppDomain.CreateDomain("Part024Payroll", null,
                new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = ConfigFile });
            payroll = (PayrollProgram)payrollDomain.CreateInstanceAndUnwrap(typeof(PayrollProgram).Assembly.FullName, typeof(PayrollProgram).FullName);
            payroll.StartKyuyoService(2024);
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

        /// <summary>The payroll program: the composed exports of 024 and the service they host.</summary>
        public sealed class PayrollProgram : MarshalByRefObject
        {
            private IKyuyoHostController host;
            private IKyuyoWPFPrintService print;

            public void StartKyuyoService(int year)
            {
                var catalog = new AggregateCatalog(new AssemblyCatalog(typeof(CommonMasterContainerData).Assembly),
                    new AssemblyCatalog(typeof(IKyuyoHostController).Assembly), new AssemblyCatalog(typeof(KyuyoService).Assembly));
                var container = new CompositionContainer(catalog);
                host = container.GetExportedValue<IKyuyoHostController>();
                print = container.GetExportedValue<IKyuyoWPFPrintService>();
                // The loader's UI thread has a Windows Forms context; with no display here a plain
                // one stands in, which HostController then keeps.
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
                host.SetServiceCurrentYear(year);
                host.StartHosting();
            }

            public bool IsEstablished()
            {
                return host.IsEstablished();
            }

            public void EntryLog_PrintMynumber(string formName)
            {
                print.EntryLog_PrintMynumber(formName);
            }

            public void EndHosting()
            {
                host.EndHosting();
            }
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
