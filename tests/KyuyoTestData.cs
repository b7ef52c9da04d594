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
    /// stand-in (stubs/ObtatoKyuyoSystemLogic: a company for 2023, employees 1 and 2), with its own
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
            typeof(HouteiChoshoGokeiHyoUchiwakeContainerData),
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

        /// <summary>
        /// Two employees of the year-end tests' own, with their year's pay: 3 (山田 一郎) earned a
        /// salary of 5,000,000 and a bonus of 1,000,000, paid 900,000 of social insurance and had
        /// 200,000 withheld; he declares that pay, a spouse without income and two dependants, a
        /// son of 19 (a specified dependant) and a daughter of 9. 4 (佐藤 二郎) earned 3,000,000,
        /// paid 450,000 and had 60,000 withheld; he declares nobody.
        /// </summary>
        internal static Record[] TwoEmployees()
        {
            var spouseForm = new KihaishoKojoShinkokushoContainerData { Year = 2023, EmployeeID = 3 };
            spouseForm.input.Has配偶者 = true;
            spouseForm.input.あなた_所得入力.給与所得_収入 = 6000000m;
            var dependants = new FuyoKojoShinkokushoContainerData
            {
                EmployeeID = 3,
                PersonalInfo = new FuyoKojoShinkokushoContainerData.PersonalInfoData { DoDependDeductConfig = true, HasHaigusha = true },
                SpouseInfo = new FuyoKojoShinkokushoContainerData.SpouseInfoData { Name = "山田 花子" },
                Dependants = new List<FuyoKojoShinkokushoContainerData.DependantInfoData>
                {
                    new FuyoKojoShinkokushoContainerData.DependantInfoData { DependantId = 31, Name = "山田 太郎", Birthday = new DateTime(2004, 6, 1), DependType = FuyoKojoShinkokushoContainerData.DependType.Specific },
                    new FuyoKojoShinkokushoContainerData.DependantInfoData { DependantId = 32, Name = "山田 桜", Birthday = new DateTime(2014, 6, 1), DependType = FuyoKojoShinkokushoContainerData.DependType.Younger },
                },
                IaaDependentInfo = new FuyoKojoShinkokushoContainerData.IaaDependentInfoData(),
                DepRetirements = new List<FuyoKojoShinkokushoContainerData.DepRetirementData>(),
            };
            return new[]
            {
                Entry(3, Employee(3, "山田", "一郎")), Entry(4, Employee(4, "佐藤", "二郎")),
                Entry(3, Pay(3, new 支給情報 { 課税支給額合計 = 5000000m, 社会保険料合計 = 750000m, 源泉徴収額合計 = 150000m },
                    new 支給情報 { 課税支給額合計 = 1000000m, 社会保険料合計 = 150000m, 源泉徴収額合計 = 50000m })),
                Entry(4, Pay(4, new 支給情報 { 課税支給額合計 = 3000000m, 社会保険料合計 = 450000m, 源泉徴収額合計 = 60000m }, new 支給情報())),
                Entry(3, spouseForm), Entry(3, dependants),
            };
        }

        private static PortalEmployeeContainerData Employee(long id, string familyName, string name)
        {
            var employee = new PortalEmployeeContainerData { EmployeeID = id };
            employee.EmployeeBasicInfo.氏 = familyName;
            employee.EmployeeBasicInfo.名 = name;
            employee.EmployeeBasicInfo.従業員コード = "00" + id;
            employee.EmployeeBasicInfo.部門ID = 1;
            employee.NenchoStatus.Do年末調整を行う = true;
            return employee;
        }

        internal static PaymentSummaryData Pay(long id, 支給情報 salary, 支給情報 bonus)
        {
            return new PaymentSummaryData { 従業員ID = id, Salary = salary, Bonus = bonus, PreviousJob = new ZenshokuInfoContainerData.PreviousJobInfoData() };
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
