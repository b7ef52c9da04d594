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
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using Obtato.Kaikei.Shotoku.Models.BizService;
using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
using Obtato.Kaikei.Shotoku.Models.BizService.ServiceContractImpl;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Xunit;

namespace Obtato.Tests
{
    // The income-tax settings module (part 084): its presenters over the models of part 068 and the
    // business service of part 002 (its facade over the 102 adapters, data folder from
    // OBTATO_SHOTOKU_DATA_FOLDER). The module's views are WPF controls and its Initialize names
    // them, so the container gets the presenter as SetteiModule registers it and a plain view. The
    // models' proxies block the screen through WPF's Dispatcher and call the service on named
    // pipes, neither of which Mono has, so the models are handed channels that run the service
    // class the hosts serve, IntegralServiceImpl, in this process (as tests/Part068 does).
    public class Part084_SetteiTests : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private readonly string root = Path.Combine(Path.GetTempPath(), "part084-" + Guid.NewGuid().ToString("N"));
        private BizServiceFacade facade;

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

        // A blue-return individual with general business for 2024, whose books hold two income
        // accounts (group: profit and loss 4, middle 10, small 10).
        private void Office()
        {
            Directory.CreateDirectory(root);
            var entries = new[] { "IsKojin=1", "ShinkokuKind=1", "Gyoshu=1", "IsIppan=1", "BOP=20240101", "EOP=20241231" }
                .Select(e => new XElement("Entry", new XAttribute("Key", "Jigyosho/" + e.Split('=')[0]), new XAttribute("Value", e.Split('=')[1])))
                .Concat(new[] { Account(501, "Uriage"), Account(502, "Zatsushunyu") });
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(root, "ShotokuData.xml"));
            Environment.SetEnvironmentVariable(Setting, root);
            facade = new BizServiceFacade();
            facade.Open();
            InstanceContainerSingleton.Container.RegisterType<IJigyoshoSetteiAdapter, JigyoshoSetteiAdapter_V5>(() => new JigyoshoSetteiAdapter_V5());
        }

        // An account record as the accounting engine keeps it: ids at 0, the account flag at 8, the
        // account group at 34 and the name at 39.
        private static XElement Account(int id, string name)
        {
            var record = new byte[160];
            BitConverter.GetBytes(id).CopyTo(record, 0);
            record[8] = 1;
            record[35] = 4;
            record[36] = 10;
            record[37] = 10;
            System.Text.Encoding.ASCII.GetBytes(name).CopyTo(record, 39);
            return new XElement("Entry", new XAttribute("Key", "Kamoku/" + id.ToString("D10")), new XAttribute("Value", Convert.ToBase64String(record)));
        }

        // The container as the shell and SetteiModule leave it for the monthly-sales board: the
        // return of this year as the shell loaded it, its model (which the save's reload
        // recalculates) and the monthly-sales model.
        private IUnityContainer Shell()
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<ITsukibetsuSetteiPresenter, TsukibetsuSetteiPresenter>();
            container.RegisterType<ITsukibetsuSetteiView, PlainView>();

            var settings = new 申告設定_Model(Service<IShinkokuSetteiProxy_V5_0>(ServiceEndpoint.ShinkokuSetteiServiceV5), new AdditionalDispSettingManager(Path.Combine(root, "DisplayOption.xml")));
            var returnModel = new 所得税申告書_Model
            {
                JigyoshoAdp = Service<IJigyoshoSetteiAdapterWrapper>(ServiceEndpoint.JigyoshosetteiService),
                申告設定_Model = settings,
                個人番号_Model = new MyNumbers(settings),
            };
            container.RegisterInstance(returnModel);
            var sheet = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            sheet.申告書B = 申告書B.CreateDefault(JNendo.R06);
            container.RegisterInstance(sheet);

            var monthly = new 月別売上勘定科目設定_Model();
            typeof(月別売上勘定科目設定_Model).GetField("proxy", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(monthly, Service<ITsukibetsuKamokuProxy>(ServiceEndpoint.TsukibetsuKamokuService));
            container.RegisterInstance(monthly);
            return container;
        }

        // The filer's numbers as a current accounting program (23.1 or later) keeps them, in its
        // data; the model asks the parent process's version through WPF's application properties.
        internal sealed class MyNumbers : 個人番号_Model
        {
            public MyNumbers(I申告設定_Model settings) : base(settings)
            {
            }

            public override string GetMyNumberHaigusha()
            {
                return 申告設定_Model.GetMyNumberHaigusha();
            }

            public override IEnumerable<string> GetMyNumberFuyoShinzoku()
            {
                return 申告設定_Model.GetMyNumberFuyoShinzoku();
            }

            public override IEnumerable<string> GetMyNumberJigyoSenjusha()
            {
                return 申告設定_Model.GetMyNumberJigyoSenjusha();
            }

            public override IEnumerable<string> GetMyNumberTaishokusha()
            {
                return 申告設定_Model.GetMyNumberTaishokusha();
            }
        }

        private sealed class PlainView : ITsukibetsuSetteiView
        {
            public void Initialize(ITsukibetsuSetteiPresenter presenter)
            {
            }
        }

        [Fact]
        public void MonthlySalesAccountChosenOnTheBoardIsSavedAndReadBack()
        {
            Office();
            var presenter = Shell().Resolve<ITsukibetsuSetteiPresenter>();
            presenter.LoadData("家事消費等");
            Assert.Equal(売り上げ種別.家事消費等, presenter.BindData.項目ID);
            Assert.Equal(new[] { 501, 502 }, presenter.BindData.月別勘定科目リスト.Select(k => k.Id));
            Assert.DoesNotContain(presenter.BindData.月別勘定科目リスト, k => k.選択状態);

            presenter.BindData.月別勘定科目リスト.Single(k => k.Id == 502).選択状態 = true;
            presenter.Save();

            // A new board, as the next opening builds it, reads the saved choice; the other
            // breakdown keeps none.
            var again = Shell().Resolve<ITsukibetsuSetteiPresenter>();
            again.LoadData("家事消費等");
            Assert.Equal(new[] { 502 }, again.BindData.月別勘定科目リスト.Where(k => k.選択状態).Select(k => k.Id));
            again.LoadData("雑収入");
            Assert.DoesNotContain(again.BindData.月別勘定科目リスト, k => k.選択状態);
        }

        // The basic-settings presenter loads its data through WPF's application resources when it
        // is built, so its period check runs on a presenter given only the display settings.
        [Fact]
        public void PeriodThatStartsAfterItEndsIsRefused()
        {
            var presenter = (KihonSetteiPresenter)FormatterServices.GetUninitializedObject(typeof(KihonSetteiPresenter));
            presenter.BindData_表示設定 = new 申告設定.表示設定_V2_0 { 会計期間_自 = new DateTime(2024, 12, 31), 会計期間_至 = new DateTime(2024, 1, 1) };
            Assert.True(presenter.HasError());

            presenter.BindData_表示設定.会計期間_自 = new DateTime(2024, 1, 1);
            presenter.BindData_表示設定.会計期間_至 = new DateTime(2024, 12, 31);
            Assert.False(presenter.HasError());
            // A period with no end is not checked.
            presenter.BindData_表示設定.会計期間_至 = null;
            Assert.False(presenter.HasError());
        }

        // A proxy object of the models whose calls go to the service class in this process: a call
        // runs the operation of the same name and signature among the contracts IntegralServiceImpl
        // serves, a property of an adapter wrapper runs the operation of that name (BOP: GetBOP),
        // and closing does nothing.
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

            private static MethodInfo Operation(MethodInfo method)
            {
                var impl = typeof(IntegralServiceImpl);
                if (method.DeclaringType.IsAssignableFrom(impl))
                {
                    return method;
                }
                var types = method.GetParameters().Select(p => p.ParameterType).ToArray();
                var operation = impl.GetInterfaces().Select(i => i.GetMethod(method.Name, types))
                    .FirstOrDefault(m => m != null && m.ReturnType == method.ReturnType);
                if (operation == null && method.Name.StartsWith("get_"))
                {
                    var name = method.Name.Substring(4);
                    operation = impl.GetMethod("Get" + name, Type.EmptyTypes) ?? impl.GetMethod(name, Type.EmptyTypes);
                }
                return operation;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var target = Operation((MethodInfo)call.MethodBase);
                if (target == null || call.MethodName == "Close" || call.MethodName == "Dispose")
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
