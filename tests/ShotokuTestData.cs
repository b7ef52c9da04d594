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
using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Tests
{
    /// <summary>
    /// The income-tax engine stand-in's data for the return and statement tests: a temp folder that
    /// OBTATO_SHOTOKU_DATA_FOLDER names, holding an office's settings, and the business service of
    /// part 002 opened over it (its facade over the 102 adapters). The models' proxies block the
    /// screen through WPF's Dispatcher and call the service on named pipes, neither of which Mono
    /// has, so the models are handed channels that run the service class the hosts serve,
    /// IntegralServiceImpl, in this process.
    /// </summary>
    internal sealed class ShotokuTestData : IDisposable
    {
        private const string Setting = "OBTATO_SHOTOKU_DATA_FOLDER";
        private readonly string root;
        private BizServiceFacade facade;

        /// <summary>The temp folder, not yet made, named for the test class.</summary>
        internal ShotokuTestData(string name)
        {
            root = Path.Combine(Path.GetTempPath(), name + "-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>The adapters of the office's statement models (the office settings on a channel).</summary>
        internal KessanshoAdapterContainer Adapters { get; private set; }

        /// <summary>
        /// An individual's office for 2024: the kind of return (1 blue, 2 white), the business
        /// (Gyoshu 1 general, 2 real estate, 3 farming, with its flag), and more entries of the
        /// accounting program's data ("key=value"); the business service opened over it.
        /// </summary>
        internal void Office(int shinkokuKind, int gyoshu, string business, params string[] more)
        {
            Directory.CreateDirectory(root);
            var entries = new[] { "IsKojin=1", "ShinkokuKind=" + shinkokuKind, "Gyoshu=" + gyoshu, business + "=1", "BOP=20240101", "EOP=20241231" }
                .Select(e => "Jigyosho/" + e).Concat(more)
                .Select(e => new XElement("Entry", new XAttribute("Key", e.Substring(0, e.IndexOf('='))), new XAttribute("Value", e.Substring(e.IndexOf('=') + 1))));
            new XDocument(new XElement("ShotokuData", entries)).Save(Path.Combine(root, "ShotokuData.xml"));
            Environment.SetEnvironmentVariable(Setting, root);
            Open();
        }

        /// <summary>The business service opened over the data folder the setting names.</summary>
        internal void Open()
        {
            facade = new BizServiceFacade();
            facade.Open();
            // The accounting program is a current version (30.2 or later); the service picks the
            // office adapter by the host process's version, which under Mono is Mono's own.
            InstanceContainerSingleton.Container.RegisterType<IJigyoshoSetteiAdapter, JigyoshoSetteiAdapter_V5>(() => new JigyoshoSetteiAdapter_V5());
            Adapters = new KessanshoAdapterContainer { JigyoshoAdp = Service<IJigyoshoSetteiAdapterWrapper>(ServiceEndpoint.JigyoshosetteiService) };
        }

        /// <summary>The business service closed, the data folder kept.</summary>
        internal void Close()
        {
            facade.Dispose();
            facade = null;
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

        /// <summary>The return's settings model as the shell makes it, on a channel.</summary>
        internal 申告設定_Model SettingsModel()
        {
            return new 申告設定_Model(Service<IShinkokuSetteiProxy_V5_0>(ServiceEndpoint.ShinkokuSetteiServiceV5), new AdditionalDispSettingManager(Path.Combine(root, "DisplayOption.xml")));
        }

        /// <summary>
        /// The shell's models as 034's Bootstrapper.RegisterModels builds them (所得税申告書_Model.Factory),
        /// every proxy swapped for a channel at the endpoint it was opened on.
        /// </summary>
        internal 所得税申告書_Model ShellModels(IDictionary<お知らせメッセージID, お知らせ項目> notices)
        {
            var settings = SettingsModel();
            var shell = 所得税申告書_Model.Factory(Adapters, notices, settings, new 帳票エラー情報(), new MyNumbers(settings));
            var parts = shell.KessanshoModelsBlue.Concat(shell.KessanshoModelsWhite).Where(m => m != null)
                .SelectMany(m => m.GetType().GetProperties().Select(p => p.GetValue(m)).Concat(new[] { m })).Concat(new[] { shell.データチェックModel }).ToList();
            foreach (var check in parts.OfType<DataCheckBase>())
            {
                for (var type = check.GetType(); type != null; type = type.BaseType)
                {
                    foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).Where(f => f.FieldType == typeof(IKaikeiDataCheckAdapterWrapper)))
                    {
                        field.SetValue(check, Service<IKaikeiDataCheckAdapterWrapper>(ServiceEndpoint.DataCheckService));
                    }
                }
            }
            bool pastYear = Service<IShinkokushoBProxy>(ServiceEndpoint.ShinkokushoBServiceV15).IsExistPastYearData();
            foreach (var statement in parts.OfType<KessanshoModelBase>().Distinct())
            {
                var proxy = typeof(KessanshoModelBase).GetField("proxy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(statement);
                if (proxy != null)
                {
                    Statement(statement, (string)typeof(ProxyBase<IKessanshoService>).GetProperty("endPoint", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(proxy), pastYear);
                }
            }
            foreach (var form in shell.Models.OfType<申告書B_Model>())
            {
                FormB(form);
            }
            return shell;
        }

        /// <summary>A form B model's database proxy swapped for a channel.</summary>
        internal static void FormB(申告書B_Model model)
        {
            Swap(typeof(申告書B_Model).GetField("_dataBase", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(model), "proxy", Service<IShinkokushoBProxy>(ServiceEndpoint.ShinkokushoBServiceV15));
        }

        internal static void Swap(object owner, string field, object channel)
        {
            owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(owner, channel);
        }

        /// <summary>The settings read into the return, as the shell's load reads them first.</summary>
        internal static void ReadSettings(申告設定_Model settings, 所得税申告書 data)
        {
            settings.Initialize();
            data.表示設定 = settings.表示設定データ読み込み();
            data.控除額設定 = settings.控除額データ読み込み();
        }

        /// <summary>
        /// A return of 2024 with what the shell's load reads before form B's: the settings, the
        /// chosen forms and the office.
        /// </summary>
        internal 所得税申告書 FormBReturn()
        {
            var settings = SettingsModel();
            所得税申告書 data = 所得税申告書_V2_0.CreateDefault(JNendo.R06);
            ReadSettings(settings, data);
            data.AsV20().帳票選択 = settings.帳票選択データ読み込み();
            data.AsV20().事業所情報 = settings.事業所データ読み込み();
            return data;
        }

        /// <summary>The 650,000 blue-return deduction chosen on the deduction board.</summary>
        internal static void BlueDeduction(申告設定_Model settings)
        {
            var kojo = settings.控除額設定読み込み_キャッシュ更新なし();
            kojo.青色申告特別控除_65万円の = 申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける;
            settings.青色申告特別控除設定変更(kojo);
        }

        /// <summary>
        /// A statement model's proxy swapped for a channel at its endpoint. Its data check asks the
        /// form B service once whether last year's data exists, through a proxy of its own; the
        /// service's answer (or the given one) goes into the check's cache of it.
        /// </summary>
        internal static void Statement(KessanshoModelBase model, string address, bool? pastYear = null)
        {
            typeof(KessanshoModelBase).GetField("proxy", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(model, Service<IKessanshoServiceProxy>(address));
            if (pastYear == null)
            {
                pastYear = Service<IShinkokushoBProxy>(ServiceEndpoint.ShinkokushoBServiceV15).IsExistPastYearData();
            }
            typeof(KessanshoDataCheckBase).GetField("_前年度のデータが存在するか", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(model.KessanshoDataCheck, pastYear);
        }

        /// <summary>
        /// The filer's numbers as a current accounting program (23.1 or later) keeps them, in its
        /// data; the model asks the parent process's version through WPF's application properties.
        /// </summary>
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

        /// <summary>
        /// A proxy object of the models whose calls go to the service class in this process: a call
        /// runs the operation of the same name and signature among the contracts IntegralServiceImpl
        /// serves, a property of an adapter wrapper runs the operation of that name (BOP: GetBOP),
        /// and closing does nothing.
        /// </summary>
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

    /// <summary>
    /// Run by the program test 068 starts as a second process: what the shell's models load for
    /// the office in the folder OBTATO_SHOTOKU_DATA_FOLDER names (Part068_ShotokuModelsTests.Wages).
    /// </summary>
    public static class ShotokuReadBack
    {
        public static string Read(bool blue)
        {
            using (var office = new ShotokuTestData("readback"))
            {
                office.Open();
                return Part068_ShotokuModelsTests.Wages(office.ShellModels(new Dictionary<お知らせメッセージID, お知らせ項目>()).LoadData(), blue);
            }
        }
    }
}
