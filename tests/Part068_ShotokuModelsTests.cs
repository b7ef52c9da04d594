using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Linq;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Xunit;

namespace Obtato.Tests
{
    // The return model of part 068 as the shell's model factory builds it (申告書B_Model.
    // ModelFactory, with the return's data checks and the shared notice list), over the business
    // service of part 002 (its facade over the 102 adapters, data folder from
    // OBTATO_SHOTOKU_DATA_FOLDER). The models' proxies block the screen through WPF's
    // Dispatcher.DisableProcessing around each call, which Mono does not implement, and open WCF
    // clients on named pipes, which Mono's WCF cannot; so the proxy objects the models call are
    // channels that call the service class the hosts serve, IntegralServiceImpl, inside an
    // operation context with the endpoint address, copying what crosses as WCF does.
    public class Part068_ShotokuModelsTests : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private readonly string root = Path.Combine(Path.GetTempPath(), "part068-" + Guid.NewGuid().ToString("N"));
        private readonly IDictionary<お知らせメッセージID, お知らせ項目> notices = new SortedDictionary<お知らせメッセージID, お知らせ項目>();
        private BizServiceFacade facade;
        private KessanshoAdapterContainer container;

        // A blue-return individual with general business income, for the 2024 return.
        private void Office()
        {
            Directory.CreateDirectory(root);
            var entries = new[] { "IsKojin=1", "ShinkokuKind=1", "Gyoshu=1", "IsIppan=1", "BOP=20240101", "EOP=20241231" }
                .Select(e => new XElement("Entry", new XAttribute("Key", "Jigyosho/" + e.Split('=')[0]), new XAttribute("Value", e.Split('=')[1])));
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(root, "ShotokuData.xml"));
            Environment.SetEnvironmentVariable(Setting, root);
            facade = new BizServiceFacade();
            facade.Open();
            // The accounting program is a current version (30.2 or later); the service picks the
            // office adapter by the host process's version, which under Mono is Mono's own.
            InstanceContainerSingleton.Container.RegisterType<IJigyoshoSetteiAdapter, JigyoshoSetteiAdapter_V5>(() => new JigyoshoSetteiAdapter_V5());
            container = new KessanshoAdapterContainer { JigyoshoAdp = Service<IJigyoshoSetteiAdapterWrapper>(ServiceEndpoint.JigyoshosetteiService) };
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

        // The form B model of the shell's model list, with the accounts checks of the office; the
        // proxies it opened are swapped for channels.
        private 申告書B_Model Model()
        {
            var accountsCheck = new データチェック_Model_外部共通(container) { お知らせメッセージ一覧 = notices };
            Proxy(accountsCheck, "kaikeiDataCheckAdapter", Service<IKaikeiDataCheckAdapterWrapper>(ServiceEndpoint.DataCheckService));
            var model = (申告書B_Model)申告書B_Model.ModelFactory(accountsCheck, container, notices, new 帳票エラー情報()).Single();
            var database = typeof(申告書B_Model).GetField("_dataBase", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(model);
            Proxy(database, "proxy", Service<IShinkokushoBProxy>(ServiceEndpoint.ShinkokushoBServiceV15));
            return model;
        }

        private static void Proxy(object owner, string field, object channel)
        {
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, channel);
        }

        // The return as the shell loads it (所得税申告書_Model.LoadData): the settings first, then
        // the form B model's load, which sums the return up and checks it.
        private 所得税申告書 Load(申告書B_Model model)
        {
            var settings = new 申告設定_Model(Service<IShinkokuSetteiProxy_V5_0>(ServiceEndpoint.ShinkokuSetteiServiceV5), new AdditionalDispSettingManager(Path.Combine(root, "DisplayOption.xml")));
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            settings.Initialize();
            data.表示設定 = settings.表示設定データ読み込み();
            data.控除額設定 = settings.控除額データ読み込み();
            data.AsV20().帳票選択 = settings.帳票選択データ読み込み();
            data.AsV20().事業所情報 = settings.事業所データ読み込み();
            model.LoadChohyoData(ref data);
            return data;
        }

        // Real-estate income of 700,000 on 1,200,000 of rent and a salary of 3,000,000, with
        // 450,000 of social insurance, entered as the sliding board's forms enter them.
        private static void Enter(所得税申告書 data)
        {
            var form = data.申告書B.AsV20();
            form.申告書B_ダイアログ.不動産所得.収入金額 = 1200000m;
            form.申告書B_ダイアログ.不動産所得.所得金額 = 700000m;
            form.申告書B_スライディングボード.AsV90().給与所得の金額.給与等の収入金額 = 3000000m;
            form.AsV100().社会保険料情報 = new 社会保険料情報 { 源泉徴収票の金額 = 450000m };
        }

        private static void AssertFigures(申告書BPage1 page1)
        {
            Assert.Equal(1200000m, page1.収入金額等.不動産_ウ);
            Assert.Equal(700000m, page1.所得金額.不動産_03);
            // 3,000,000 x 70% - 80,000.
            Assert.Equal(2020000m, page1.所得金額.給与_06);
            Assert.Equal(2720000m, page1.所得金額.合計_09);
            Assert.Equal(450000m, page1.差引金額.社会保険料控除_12);
            Assert.Equal(480000m, page1.差引金額.基礎控除_24);
            Assert.Equal(930000m, page1.差引金額.合計_25);
            // 2,720,000 - 930,000 taxed at 5%.
            Assert.Equal(1790000m, page1.税金の計算.課税対象所得金額_26);
            Assert.Equal(89500m, page1.税金の計算.上の26に対する租税_27);
        }

        [Fact]
        public void IncomeDeductionsAndTaxComeOutOfTheEnteredFiguresAndAreReadBack()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(data);
            model.SumUp(ref data);
            AssertFigures(data.申告書B.Page1);

            model.SaveChohyoData(data);
            var again = Load(Model());
            Assert.Equal(3000000m, again.申告書B.申告書B_スライディングボード.AsV90().給与所得の金額.給与等の収入金額);
            AssertFigures(again.申告書B.Page1);
        }

        [Fact]
        public void DeferralOverHalfTheTaxDueIsRefusedWithItsNotice()
        {
            Office();
            var model = Model();
            var data = Load(model);
            Enter(data);
            var deferral = data.申告書B.申告書B_ダイアログ.延納届出;
            deferral.延納届出額 = 40000m;
            model.SumUp(ref data);

            // 89,500 less the 2024 special credit of 30,000 for one person is 59,500; with the 2.1%
            // reconstruction tax 60,749, due 60,700. Half of it is 30,350, cut to 30,000.
            Assert.Equal(60700m, data.申告書B.Page1.税金の計算.第3期分の税額_納める税金_42);
            Assert.Equal(30000m, deferral.延納届出上限額);
            Assert.Contains(お知らせメッセージID.A105, notices.Keys);
            Assert.True(data.申告書B.Page1.延納の届出.延納届出額_Bizチェック);

            deferral.延納届出額 = 30000m;
            model.SumUp(ref data);
            Assert.DoesNotContain(お知らせメッセージID.A105, notices.Keys);
            Assert.False(data.申告書B.Page1.延納の届出.延納届出額_Bizチェック);
            Assert.Equal(30700m, data.申告書B.Page1.延納の届出.期限内納付金額_52);
        }

        // A proxy object of the models whose service calls go to the service class in this process:
        // a call of the contract runs on IntegralServiceImpl, a member of an adapter wrapper runs the
        // service operation of that name (a property X: GetX), and closing does nothing.
        internal static T Service<T>(string address)
        {
            return (T)new Channel(typeof(T), address).GetTransparentProxy();
        }

        private sealed class Channel : RealProxy, IRemotingTypeInfo
        {
            private readonly string address;

            public Channel(Type contract, string address) : base(contract)
            {
                this.address = address;
            }

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o)
            {
                return fromType.IsInterface;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (MethodInfo)call.MethodBase;
                var impl = typeof(IntegralServiceImpl);
                MethodInfo target = null;
                if (method.DeclaringType.IsAssignableFrom(impl))
                {
                    target = method;
                }
                else if (method.Name.StartsWith("get_"))
                {
                    var name = method.Name.Substring(4);
                    target = impl.GetMethod("Get" + name, Type.EmptyTypes) ?? impl.GetMethod(name, Type.EmptyTypes);
                }
                else
                {
                    target = impl.GetMethod(method.Name, method.GetParameters().Select(p => p.ParameterType).ToArray());
                }
                if (target == null || method.Name == "Close" || method.Name == "Dispose")
                {
                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                }
                // Arguments and results cross the channel as copies, as WCF serializes them.
                var parameters = target.GetParameters();
                var args = call.Args.Select((a, i) => Copy(a, parameters[i].ParameterType)).ToArray();
                var context = (IContextChannel)new Context(address).GetTransparentProxy();
                using (new OperationContextScope(new OperationContext(context)))
                {
                    try
                    {
                        var result = Copy(target.Invoke(new IntegralServiceImpl(), args), target.ReturnType);
                        args = args.Select((a, i) => Copy(a, parameters[i].ParameterType)).ToArray();
                        return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
                    }
                    catch (TargetInvocationException e)
                    {
                        return new ReturnMessage(e.InnerException, call);
                    }
                }
            }
        }

        private static object Copy(object value, Type type)
        {
            if (value == null || value.GetType().IsPrimitive || value is string || value is Enum || value is decimal || value is DateTime)
            {
                return value;
            }
            if (type.IsByRef)
            {
                type = type.GetElementType();
            }
            var serializer = new DataContractSerializer(type);
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                stream.Position = 0;
                return serializer.ReadObject(stream);
            }
        }

        // The operation context's channel: its local address is the endpoint the call came in at.
        private sealed class Context : RealProxy
        {
            private readonly EndpointAddress address;

            public Context(string address) : base(typeof(IContextChannel))
            {
                this.address = new EndpointAddress(address);
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                return new ReturnMessage(call.MethodName == "get_LocalAddress" ? address : null, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
