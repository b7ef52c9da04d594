using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.ServiceModel;
using System.Threading;
using System.Xml.Linq;
using Obtato.Kaikei.eTax;
using Obtato.Kaikei.Plugin;
using Obtato.Kaikei.Plugin.Contract;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl;
using Xunit;

namespace Obtato.Tests
{
    // The e-Tax output plug-in of part 009 (EtaxOutputPlugin) as the accounting program reaches it:
    // the module catalog lists it, 095's loader picks it by type and its proxy calls it. The plug-in
    // reads the forms over the shell's named-pipe services, which Mono's WCF cannot open, so it runs
    // with its own automated-test switch (自動テスト用スタブ), which hands it the forms instead: here the
    // return saved to and read back from the business service of part 002 (its facade over the 102
    // adapters, called in this process as in Part002_BizServiceTests). Message boxes are off.
    [Export(typeof(IEtaxOutput))]
    [ExportMetadata("Type", typeof(Part009_EtaxOutput))]
    public class Part009_EtaxOutput : EtaxOutputPlugin
    {
        public static Func<EtaxChohyo> Forms;
        protected override bool 自動テスト用スタブ { get { return true; } }
        protected override EtaxChohyo テストデータ取得(bool withSoshinhyo) { return Forms(); }
        protected override bool SuppressMessageBox { get { return true; } }
    }

    public class Part009_EtaxOutputTests : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private static readonly XNamespace Shotoku = "http://xml.e-tax.nta.go.jp/XSD/shotoku";
        private static readonly XNamespace Gen = "http://xml.e-tax.nta.go.jp/XSD/general";
        private readonly string root = Path.Combine(Path.GetTempPath(), "part009-" + Guid.NewGuid().ToString("N"));
        private BizServiceFacade facade;

        public Part009_EtaxOutputTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            if (facade != null)
            {
                facade.Dispose();
            }
            Environment.SetEnvironmentVariable(Setting, null);
            Directory.Delete(root, true);
        }

        // The forms of 2024 for a filer with the given name, registered in the e-Tax settings.
        private static EtaxChohyo Forms(申告書B form, string name)
        {
            var forms = new EtaxChohyo { BHyo = form };
            forms.Jigyosho.BOP = new DateTime(2024, 1, 1);
            forms.Settei.name = name;
            forms.Settei.furigana = "ヤマダタロウ";
            forms.Settei.zipCode1 = "100";
            forms.Settei.zipCode2 = "0001";
            return forms;
        }

        // Runs the output the way the accounting program does and returns whether it succeeded.
        private bool Output(string file, string log)
        {
            const string catalog = "<Module><Plugins><Assembly name='Obtato.Tests'><Type name='Obtato.Tests.Part009_EtaxOutput'/></Assembly></Plugins></Module>";
            using (var loader = new ModulePluginLoader(new StringReader(catalog), 2024, AppDomain.CurrentDomain.BaseDirectory))
            using (var done = new ManualResetEventSlim())
            {
                loader.SetEtaxErrorLogFile(log);
                var plugin = loader.SelectEtaxOutputPlugins("/Module/Plugins/Assembly[Type/@name='Obtato.Tests.Part009_EtaxOutput']")
                    .Cast<EtaxOutputProxy>().Single();
                bool succeeded = false;
                plugin.EtaxOutputCompleted += ok => { succeeded = ok; done.Set(); };
                Assert.True(plugin.EtaxOutput(file));
                Assert.True(done.Wait(TimeSpan.FromMinutes(2)));
                return succeeded;
            }
        }

        // An operation context for a request at the service's endpoint address.
        private sealed class EndpointChannel : RealProxy
        {
            private readonly EndpointAddress address = new EndpointAddress(ServiceEndpoint.ShinkokushoBServiceV15);

            public EndpointChannel() : base(typeof(IContextChannel)) { }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                return new ReturnMessage(call.MethodName == "get_LocalAddress" ? address : null, null, 0, call.LogicalCallContext, call);
            }
        }

        private static T Service<T>(Func<IntegralServiceImpl, T> call)
        {
            using (new OperationContextScope(new OperationContext((IContextChannel)new EndpointChannel().GetTransparentProxy())))
            {
                return call(new IntegralServiceImpl());
            }
        }

        [Fact]
        public void ReturnReadFromTheServiceIsWrittenAsETaxData()
        {
            // A blue-return individual with general business income.
            var entries = new[] { "IsKojin=1", "ShinkokuKind=1", "Gyoshu=1", "IsIppan=1", "BOP=20240101", "EOP=20241231" }
                .Select(e => new XElement("Entry", new XAttribute("Key", "Jigyosho/" + e.Split('=')[0]), new XAttribute("Value", e.Split('=')[1])));
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(root, "ShotokuData.xml"));
            Environment.SetEnvironmentVariable(Setting, root);
            facade = new BizServiceFacade();
            facade.Open();

            var form = 申告書B.CreateDefault(JNendo.R06);
            form.Page1.税務署長 = "麹町";
            form.Page1.収入金額等.事業_営業等_ア = 5000000m;
            form.Page1.収入金額等.給与_カ = 3000000m;
            form.Page1.所得金額.合計_09 = 6100000m;
            form.Page1.差引金額.社会保険料控除_12 = 600000m;
            Assert.True(Service(s => s.SaveShinkokuBData(form)));
            Part009_EtaxOutput.Forms = () =>
            {
                bool found;
                var saved = Service(s => s.LoadShinkokuBData(new 所得税申告書(), out found));
                return Forms(saved.申告書B, "山田太郎");
            };

            string file = Path.Combine(root, "return.xtx"), log = Path.Combine(root, "errors.txt");
            Assert.True(Output(file, log));

            var data = XDocument.Load(file).Root;
            Assert.Equal(Shotoku + "DATA", data.Name);
            Func<string, string> item = tag => data.Descendants(Shotoku + tag).Single().Value;
            Assert.Equal("山田太郎", item("NOZEISHA_NM"));
            Assert.Equal("麹町", data.Descendants(Gen + "zeimusho_NM").Single().Value);
            Assert.Equal(new[] { "5", "6" }, data.Descendants(Shotoku + "NENBUN").Elements().Select(e => e.Value));
            Assert.Equal("5000000", item("ABB00010"));
            Assert.Equal("3000000", item("ABB00060"));
            Assert.Equal("6100000", item("ABC00090"));
            Assert.Equal("600000", item("ABD00030"));
            Assert.False(File.Exists(log));
        }

        [Fact]
        public void NameWithACharacterETaxRefusesWritesNoDataAndLogsTheItem()
        {
            Part009_EtaxOutput.Forms = () => Forms(申告書B.CreateDefault(JNendo.R06), "髙橋一郎");
            string file = Path.Combine(root, "return.xtx"), log = Path.Combine(root, "errors.txt");

            Assert.False(Output(file, log));

            Assert.False(File.Exists(file));
            var lines = File.ReadAllLines(log);
            Assert.Contains("項目名: 氏名", lines);
            Assert.Contains(lines, l => l.StartsWith("エラー: E-Tax で入力出来ない文字"));
        }
    }
}
