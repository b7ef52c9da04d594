using System;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Xml.Linq;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Contract.ServiceContract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl;
using Xunit;

namespace Obtato.Tests
{
    // The income-tax business service of part 002 as the accounting program's plug-in opens it
    // (BizServiceFacade: adapters and logic registered, the services hosted on named pipes by
    // HostManager), over the adapters of part 102 and the stand-in engine, whose data folder the
    // environment variable OBTATO_SHOTOKU_DATA_FOLDER names. Mono's WCF opens the hosts but has no
    // client channel for NetNamedPipeBinding ("Channel type IDuplexSessionChannel is not
    // supported"), so the calls go to the service class the hosts serve, IntegralServiceImpl,
    // inside an operation context whose endpoint address is the one the shell calls.
    public class Part002_BizServiceTests : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private readonly string root = Path.Combine(Path.GetTempPath(), "part002-" + Guid.NewGuid().ToString("N"));
        private BizServiceFacade facade;

        // Business settings the accounting program keeps for an individual's office.
        private string Folder(string name, string shinkokuKind, string gyoshu, params string[] more)
        {
            string folder = Path.Combine(root, name);
            Directory.CreateDirectory(folder);
            var entries = new[] { "IsKojin=1", "ShinkokuKind=" + shinkokuKind, "Gyoshu=" + gyoshu, "BOP=20240101", "EOP=20241231" }
                .Select(e => "Jigyosho/" + e).Concat(more)
                .Select(e => new XElement("Entry", new XAttribute("Key", e.Split('=')[0]), new XAttribute("Value", e.Split('=')[1])));
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(folder, "ShotokuData.xml"));
            Environment.SetEnvironmentVariable(Setting, folder);
            return folder;
        }

        private void Open()
        {
            facade = new BizServiceFacade();
            facade.Open();
        }

        public void Dispose()
        {
            if (facade != null)
            {
                facade.Dispose();
            }
            Environment.SetEnvironmentVariable(Setting, null);
            if (Directory.Exists(root))
            {
                Directory.Delete(root, true);
            }
        }

        // An operation context for a request at the given endpoint address.
        private sealed class EndpointChannel : RealProxy
        {
            private readonly EndpointAddress address;

            public EndpointChannel(string address) : base(typeof(IContextChannel))
            {
                this.address = new EndpointAddress(address);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                return new ReturnMessage(call.MethodName == "get_LocalAddress" ? address : null, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T At<T>(string address, Func<IntegralServiceImpl, T> call)
        {
            var channel = (IContextChannel)new EndpointChannel(address).GetTransparentProxy();
            using (new OperationContextScope(new OperationContext(channel)))
            {
                return call(new IntegralServiceImpl());
            }
        }

        [Fact]
        public void ReturnSavedThroughTheServiceIsReadBackAfterARestart()
        {
            string first = Folder("first", "1", "1", "Jigyosho/IsIppan=1");
            Open();
            var form = 申告書B.CreateDefault(JNendo.R06);
            form.Page1.氏名.Value = "山田太郎";
            form.Page1.税務署長 = "麹町";
            form.Page1.性別 = 申告書BPage1性別.女;
            Assert.True(At(ServiceEndpoint.ShinkokushoBServiceV15, s => s.SaveShinkokuBData(form)));
            facade.Dispose();

            // The restart reads a copy of the data file in a new folder.
            File.Copy(Path.Combine(first, "ShotokuData.xml"), Path.Combine(Folder("restart", "1", "1"), "ShotokuData.xml"), true);
            Open();
            bool found = false;
            var read = At(ServiceEndpoint.ShinkokushoBServiceV15, s => s.LoadShinkokuBData(new 所得税申告書(), out found));
            Assert.True(found);
            Assert.Equal("山田太郎", read.申告書B.Page1.氏名.Value);
            Assert.Equal("麹町", read.申告書B.Page1.税務署長);
            Assert.Equal(申告書BPage1性別.女, read.申告書B.Page1.性別);
        }

        [Fact]
        public void WhiteRealEstateStatementTotalsComeFromTheEnteredRows()
        {
            Folder("white", "2", "2", "Jigyosho/IsFudosan=1");
            Open();
            foreach (var row in new[] { Tuple.Create("アパートA", 720000.0), Tuple.Create("駐車場B", 144000.0) })
            {
                Assert.True(At(ServiceEndpoint.FudosanShotokuService, s => s.Append(new FudousanDataContract { bukkenName = row.Item1, yearAmount = row.Item2 })));
            }

            string address = ServiceEndpoint.KessanshoServicce_ShiroFudosan;
            var data = 所得税申告書.Empty;
            var page2 = data.収支内訳書_不動産所得用.Page2[0];
            page2.修繕費[0].必要経費算入額 = 30000m;
            page2.修繕費[1].必要経費算入額 = 12000m;
            At(address, s => { s.SaveChohyoData(data); return 0; });

            var read = At(address, s =>
            {
                s.SetupFudosanShotokuMapping(false, 収支内訳書_不動産所得用.収支内訳書_不動産所得用Page1不動産所得収入内訳Lines);
                s.SetupKoteiShisanMapping(収支内訳書_不動産所得用.収支内訳書_不動産所得用Page2固定資産Lines);
                return s.LoadChohyoData(所得税申告書.Empty, false);
            });
            var statement = read.収支内訳書_不動産所得用;
            Assert.Equal(864000m, statement.Page1[0].年額_計);
            Assert.Equal(new[] { 30000m, 12000m }, statement.Page2[0].修繕費.Select(r => r.必要経費算入額.Value));
            Assert.Equal(42000m, statement.Page2[0].修繕費_計);
        }

        [Fact]
        public void BlueDeductionIsCappedAtTheIncomeAndANegativeIncomeGetsNone()
        {
            foreach (var income in new[] { Tuple.Create("400000", 400000m), Tuple.Create("-50000", 0m) })
            {
                Folder("blue" + income.Item1, "1", "1", "Jigyosho/IsIppan=1", "Output/Ippan/0000000001/KojoMaeAmount=" + income.Item1);
                Open();
                var kojo = At(ServiceEndpoint.ShinkokuSetteiServiceV5, s =>
                {
                    var setting = s.LoadKojoAmountSetting();
                    setting.青色申告特別控除_65万円の = 申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける;
                    s.ChangeAoiroTokubetuKojoSetting(setting);
                    return s.LoadKojoAmountWithoutRefresh();
                });
                Assert.Equal(income.Item2, kojo.控除額);
                facade.Dispose();
                facade = null;
            }
        }

        [Fact]
        public void ServiceRefusesAnOfficeThatIsNoIndividualAndAClosedDatabase()
        {
            string folder = Folder("company", "1", "1", "Jigyosho/IsIppan=1");
            string file = Path.Combine(folder, "ShotokuData.xml");
            File.WriteAllText(file, File.ReadAllText(file).Replace("Key=\"Jigyosho/IsKojin\" Value=\"1\"", "Key=\"Jigyosho/IsKojin\" Value=\"0\""));
            Open();
            bool found;
            Assert.Throws<DataAccessImpossibleException>(() => At(ServiceEndpoint.ShinkokushoBServiceV15, s => s.LoadShinkokuBData(new 所得税申告書(), out found)));

            facade.Dispose();
            Folder("closed", "1", "1", "Jigyosho/IsIppan=1");
            Open();
            facade.OnDatabaseClosed();
            Assert.Throws<DataAccessImpossibleException>(() => At(ServiceEndpoint.ShinkokushoBServiceV15, s => s.IsExistPastYearData()));
        }
    }
}
