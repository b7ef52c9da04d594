using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Xml;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.YmActivateProxy.Managed;

namespace Obtato.Tests
{
    /// <summary>
    /// The payroll engine stand-in's data for the year-end tests: a temp folder that
    /// OBTATO_KYUYO_DATA_FOLDER names, into which a test puts the data file shipped with the
    /// stand-in (stubs/ObtatoKyuyoSystemLogic: a company for 2024, employees 1 and 2), with its own
    /// records added; after each write the engine reads its folder anew. Also the year-end
    /// program's models over KyuyoService as its bootstrapper registers them.
    /// </summary>
    internal sealed class KyuyoTestData : IDisposable
    {
        private const string Setting = "OBTATO_KYUYO_DATA_FOLDER";
        private readonly string previous = Environment.GetEnvironmentVariable(Setting);

        /// <summary>A record of the engine stand-in's data file: a data contract under a key.</summary>
        [DataContract(Name = "Record", Namespace = "")]
        internal sealed class Record
        {
            [DataMember(Order = 0)]
            public string Key;
            [DataMember(Order = 1)]
            public object Value;
        }

        private static readonly Type[] Kinds =
        {
            typeof(CommonMasterContainerData), typeof(PortalEmployeeContainerData), typeof(ShinkokushoCommonMasterContainerData),
            typeof(ShinkokushoEmployeeInfoContainerData), typeof(MynumberSalaryPayerContainerData), typeof(FuyoKojoShinkokushoContainerData),
            typeof(KihaishoKojoShinkokushoContainerData), typeof(ZenshokuInfoContainerData), typeof(PaymentSummaryData),
            typeof(NenchoSummaryData), typeof(従業員賃金台帳), typeof(勤怠情報), typeof(HouteiChoshoGokeiHyoContainerData),
            typeof(HouteiChoshoGokeiHyoUchiwakeContainerData), typeof(decimal),
        };

        /// <summary>The temp folder, empty, named for the test class.</summary>
        internal KyuyoTestData(string name)
        {
            Folder = Path.Combine(Path.GetTempPath(), name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable(Setting, Folder);
            ClosingAdapter.NenchoModuleClosing();
        }

        internal string Folder { get; private set; }

        internal string DataFile
        {
            get { return Path.Combine(Folder, "ObtatoKyuyoSystemLogic.xml"); }
        }

        /// <summary>The data file shipped with the engine stand-in.</summary>
        internal static string Shipped
        {
            get { return Path.Combine(Path.GetDirectoryName(Source()), "..", "stubs", "ObtatoKyuyoSystemLogic", "ObtatoKyuyoSystemLogic.xml"); }
        }

        private static string Source([CallerFilePath] string path = "")
        {
            return path;
        }

        /// <summary>The shipped data file as it is.</summary>
        internal void CopyShipped()
        {
            File.Copy(Shipped, DataFile, true);
            ClosingAdapter.NenchoModuleClosing();
        }

        /// <summary>The shipped data file as text, changed by the test.</summary>
        internal void WriteText(Func<string, string> change)
        {
            File.WriteAllText(DataFile, change(File.ReadAllText(Shipped)));
            ClosingAdapter.NenchoModuleClosing();
        }

        /// <summary>The shipped records, changed by the test (records added, members set).</summary>
        internal void Write(Action<List<Record>> change)
        {
            var serializer = new DataContractSerializer(typeof(List<Record>), Kinds);
            List<Record> records;
            using (var stream = File.OpenRead(Shipped))
            {
                records = (List<Record>)serializer.ReadObject(stream);
            }
            change(records);
            using (var writer = XmlWriter.Create(DataFile))
            {
                serializer.WriteObject(writer, records);
            }
            ClosingAdapter.NenchoModuleClosing();
        }

        /// <summary>The shipped records with the given ones added.</summary>
        internal void Write(params Record[] added)
        {
            Write(records => records.AddRange(added));
        }

        internal static Record Entry(object key, object value)
        {
            return new Record { Key = key.ToString(), Value = value };
        }

        public void Dispose()
        {
            ServiceState.BeUnavailable();
            ClosingAdapter.NenchoModuleClosing();
            Environment.SetEnvironmentVariable(Setting, previous);
            Directory.Delete(Folder, true);
        }

        /// <summary>
        /// The year-end program's models over the payroll program's KyuyoService, registered as its
        /// bootstrapper registers them; until Load the service is not yet available, and the
        /// wrapper answers with its null service.
        /// </summary>
        internal static IKyuyoService Register(IUnityContainer container, int year)
        {
            IKyuyoService service = new KyuyoServiceWrapper(new KyuyoService { CurrentServiceYear = year }, new NullKyuyoService());
            container.RegisterInstance<IKyuyoService>(service);
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IRegionManager>(new RegionManager());
            container.RegisterType<CommonMasterModel, CommonMasterModel>(new ContainerControlledLifetimeManager());
            container.RegisterType<IDepartmentModelManager, DepartmentModelManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<LabelFilterModelCollection, LabelFilterModelCollection>(new ContainerControlledLifetimeManager());
            container.RegisterType<IEmployeeModelManager, EmployeeModelManager>(new ContainerControlledLifetimeManager());
            container.RegisterType<IEmployeeSelector, EmployeeSelector>(new ContainerControlledLifetimeManager());
            ServiceState.BeUnavailable();
            return service;
        }

        /// <summary>The service available, the common master and the labels loaded, as at the start.</summary>
        internal static void Load(IUnityContainer container)
        {
            ServiceState.BeAvailable();
            container.Resolve<CommonMasterModel>().Load();
            container.Resolve<LabelFilterModelCollection>().Load();
        }

        /// <summary>
        /// The operation log, which the program sets up with OperationLogger.Setup from beside its
        /// executable; the test host has no entry assembly, so the proxy stand-in is set in as Setup
        /// sets it.
        /// </summary>
        internal static void SetUpOperationLog()
        {
            const BindingFlags Field = BindingFlags.NonPublic | BindingFlags.Instance;
            Type proxy = typeof(StartupProxy);
            OperationLogger logger = OperationLogger.GetInstance();
            typeof(OperationLogger).GetField("_writeOpeLogStringMethod", Field).SetValue(logger, proxy.GetMethod("WriteOpeLogString17"));
            typeof(OperationLogger).GetField("_writeOpeLogFlushMethod", Field).SetValue(logger, proxy.GetMethod("WriteOpeLogFlush17"));
            typeof(OperationLogger).GetField("_loggerInstance", Field).SetValue(logger, Activator.CreateInstance(proxy));
        }
    }
}
