using System;
using System.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Dialogs.CompanyInfoInputDialog.Models;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;
using Xunit;
using Fuyo = Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

namespace Obtato.Tests
{
    /// <summary>
    /// The dependant input dialog's model (part 001) over the year-end models of part 075, whose
    /// service calls go to the payroll adapters of part 062 as 024's KyuyoService sends them, over
    /// the engine stand-in's shipped data file (a company for 2023, employees 1 and 2) in a temp folder.
    /// </summary>
    public class Part001_NenchoDialogsTests : IDisposable
    {
        private const int Year = 2024;
        private readonly KyuyoTestData data = new KyuyoTestData("Part001");

        // The calls the dialog's path makes, sent to the adapters as 024's KyuyoService does.
        private sealed class AdapterService : NullKyuyoService
        {
            public override CommonMasterContainerData GetCommonMasterContainerData() { return CommonMasterContainerAdapter.GetCommonMasterContainerData(); }
            public override ShinkokushoEmployeeInfoContainerData GetShinkokushoEmployeeInfoContainerData(long empID) { return ShinkokushoEmployeeInfoContainerAdapter.GetShinkokushoEmployeeInfoContainerData((int)empID); }
            public override Fuyo GetFuyoKojoShinkokushoContainerData(long empID) { return FuyoKojoShinkokushoContainerAdapter.GetFuyoKojoShinkokushoContainerData((int)empID); }
            public override int SetFuyoKojoShinkokushoContainerData(Fuyo containerData, bool forceSave) { return FuyoKojoShinkokushoContainerAdapter.SetFuyoKojoShinkokushoContainerData(ref containerData, forceSave); }
            public override KihaishoKojoShinkokushoContainerData GetKihaishoKojoShinkokushoContainerData(long empID) { return HaigushaKojoShinkokushoContainerAdapter.GetContainerData(Year, (int)empID); }
            public override void SetKihaishoKojoShinkokushoContainerData(KihaishoKojoShinkokushoContainerData containerData) { HaigushaKojoShinkokushoContainerAdapter.SetContainerData(Year, ref containerData); }
            public override void SetCompanyInfoData(CommonMasterContainerData.CompanyInfoData companyInfoData) { CommonMasterContainerAdapter.SetCompanyInfoData(companyInfoData); }
            public override JutakuLoanShinkokushoContainerData GetJutakuLoanShinkokushoContainerData(long empID) { return JutakuLoanShinkokushoAdapter.GetJutakuLoanShinkokushoContainerData(Year, (int)empID); }
            public override void SetJutakuLoanShinkokushoContainerData(JutakuLoanShinkokushoContainerData containerData) { JutakuLoanShinkokushoAdapter.SetJutakuLoanShinkokushoContainerData(Year, ref containerData); }
        }

        public Part001_NenchoDialogsTests()
        {
            data.CopyShipped();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        // Save runs these steps and then sends the form to the service (FuyoKojoShinkokushoModel.Save);
        // its answer is read in a method that shows WPF message boxes, which Mono cannot load.
        internal sealed class Dialog : FuyoInputDialogModel
        {
            public Dialog(IUnityContainer container, EmployeeModel employee, IEventAggregator events, CommonMasterModel master, LabelFilterModelCollection labels)
                : base(container, employee, events, master, labels)
            {
            }

            public int SaveAsTheDialogDoes()
            {
                CopyBackDependants();
                CopyBackDepRetirements();
                SetFuyoShinzokuNum();
                return FuyoKojoShinkokushoModel.Save(false);
            }
        }

        // The dialog's model as the year-end screens build it for employee 1, loaded as Show does.
        private static Dialog OpenDialog()
        {
            IKyuyoService service = new AdapterService();
            var container = new UnityContainer();
            var events = new EventAggregator();
            var master = new CommonMasterModel(service);
            var labels = new LabelFilterModelCollection(master, service, events, container);
            PortalEmployeeContainerData portal = PortalEmployeeAdapter.GetPortalEmployeeListContainerData(Year)
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 1);
            var employee = new EmployeeModel(container, portal, null, service, master);
            var model = new Dialog(container, employee, events, master, labels);
            model.Load扶養親族情報();
            return model;
        }

        [Fact]
        public void ADependantEnteredInTheDialogIsStoredWithTheCategoryOfItsBirthDate()
        {
            Dialog dialog = OpenDialog();
            // Loading leaves the employee's own disability as stored (none) and the dialog unchanged.
            Assert.Equal(Fuyo.DisabilityPersonType.None, dialog.本人_障害者区分);
            Assert.False(dialog.IsDirty);
            dialog.扶養親族等の詳細設定を行う = true;
            dialog.AddDependent();
            DependantModel child = dialog.Dependants.Single();
            child.Name = "見本 一郎";
            child.Relationship = "長男";
            child.Birthday = new DateTime(2004, 5, 10);   // 19 at the end of 2023: a specific dependant

            Assert.True(dialog.IsDirty);
            Assert.Equal(1L, dialog.税額計算上の合計Count);
            Assert.Equal(1, dialog.特定扶養親族Count);
            Assert.Equal(0, dialog.SaveAsTheDialogDoes());   // 0: saved

            ClosingAdapter.NenchoModuleClosing();   // the engine reads its data file anew
            Fuyo stored = FuyoKojoShinkokushoContainerAdapter.GetFuyoKojoShinkokushoContainerData(1);
            Fuyo.DependantInfoData saved = stored.Dependants.Single();
            Assert.Equal("見本 一郎", saved.Name);
            Assert.Equal(new DateTime(2004, 5, 10), saved.Birthday);
            Assert.Equal(Fuyo.DependType.Specific, saved.DependType);
            Assert.Equal(1L, stored.DependentNumOnTaxCalculation);
            Assert.Equal(Fuyo.DisabilityPersonType.None, stored.PersonalInfo.ShogaishaType);

            // Opened again, the dialog shows the stored dependant.
            Assert.Equal("見本 一郎", OpenDialog().Dependants.Single().Name);
        }

        [Fact]
        public void TheIncomeAdjustmentPersonMayNotCarryTheNameOfADependantOrOfTheSpouse()
        {
            FuyoInputDialogModel dialog = OpenDialog();
            dialog.AddDependent();
            dialog.Dependants.Single().Name = "見本 一郎";
            dialog.配偶者_名前 = "見本 花子";
            dialog.所得金額調整控除_名前 = "見本　一郎";   // the same name, spaced otherwise

            // Not checked while nobody is marked for the income amount adjustment.
            Assert.False(dialog.IsFuyoshinzokuSameName());
            Assert.False(dialog.IsHaigushaSameName());

            dialog.所得金額調整控除_所得金額調整 = true;
            Assert.True(dialog.IsFuyoshinzokuSameName());
            Assert.False(dialog.IsHaigushaSameName());

            // Left empty, the name matches an empty spouse name and is refused too.
            dialog.所得金額調整控除_名前 = "";
            dialog.配偶者_名前 = "";
            Assert.True(dialog.IsHaigushaSameName());
            Assert.False(dialog.IsFuyoshinzokuSameName());
        }

        [Fact]
        public void BirthDatesSetTheCategoryOnlyWhenTheyGiveAnAge()
        {
            FuyoInputDialogModel dialog = OpenDialog();
            dialog.AddDependent();
            DependantModel dependant = dialog.Dependants.Single();

            dependant.Birthday = new DateTime(2012, 1, 1);   // 12: under 16
            Assert.Equal(Fuyo.DependType.Younger, dependant.DependType);

            // A birth date after the adjustment year gives no age: the category stays as it was.
            dependant.DependType = Fuyo.DependType.General;
            dependant.Birthday = new DateTime(2030, 1, 1);
            Assert.Equal(Fuyo.DependType.General, dependant.DependType);
            Assert.False(dependant.Is老人老親等);

            // 70 or over: an elderly category, and the one chosen among the two is kept.
            dependant.Birthday = new DateTime(1950, 1, 1);
            Assert.Equal(Fuyo.DependType.ElderlyParentEtc, dependant.DependType);
            dependant.DependType = Fuyo.DependType.Elderly;
            dependant.Birthday = new DateTime(1951, 1, 1);
            Assert.Equal(Fuyo.DependType.Elderly, dependant.DependType);
            Assert.True(dependant.Is老人老親等);

            // A cleared birth date is stored as the null date and read back as none.
            dependant.Birthday = null;
            Assert.Null(dependant.Birthday);
            Assert.True(ShinkokushoModelBase.IsNullDate(dependant.Dependant.Birthday));

            // The spouse turns elderly from 70, and back below it.
            dialog.配偶者_生年月日 = new DateTime(1950, 1, 1);
            Assert.Equal(Fuyo.DependType.Elderly, dialog.配偶者_区分);
            dialog.配偶者_生年月日 = new DateTime(1980, 1, 1);
            Assert.Equal(Fuyo.DependType.General, dialog.配偶者_区分);
        }

        [Fact]
        public void CompanyInformationEnteredInItsDialogIsStoredOnlyWhenSaved()
        {
            IKyuyoService service = new AdapterService();
            var container = new UnityContainer();
            var events = new EventAggregator();
            container.RegisterInstance<IKyuyoService>(service);
            container.RegisterInstance<IEventAggregator>(events);
            container.RegisterInstance(new CommonMasterModel(service));
            DataKind notified = DataKind.Unknown;
            events.GetEvent<DataModifiedEvent>().Subscribe(e => notified = e.Kind);

            // As the withholding-slip screen opens it (038's Do事業所設定).
            var dialog = new CompanyInfoInputDialogModel(container);
            dialog.Initialize();
            dialog.所轄税務署 = "麹町";
            dialog.整理番号 = "12345678";
            Assert.Null(CommonMasterContainerAdapter.GetCommonMasterContainerData().CompanyInfo.税務署名);

            dialog.Save();
            dialog.NotifyModified();
            Assert.Equal(DataKind.CompanyInfo, notified);
            ClosingAdapter.NenchoModuleClosing();
            CommonMasterContainerData.CompanyInfoData stored = CommonMasterContainerAdapter.GetCommonMasterContainerData().CompanyInfo;
            Assert.Equal("麹町", stored.税務署名);
            Assert.Equal("12345678", stored.整理番号);
            Assert.Equal("見本商事株式会社", stored.社名);
        }

        [Fact]
        public void AnEmployeeChangeLeavesTheDialogOfAnEmployeeStillListedSavable()
        {
            // The models as the bootstrapper registers them, loaded; the dialog opened for employee 1.
            var container = new UnityContainer();
            KyuyoTestData.Register(container, Year);
            IEmployeeModelManager employees = container.Resolve<IEmployeeModelManager>();
            container.Resolve<IEmployeeSelector>();
            KyuyoTestData.Load(container);
            employees.Load();
            var events = container.Resolve<IEventAggregator>();
            var model = new FuyoInputDialogModel(container, employees.Find(1), events,
                container.Resolve<CommonMasterModel>(), container.Resolve<LabelFilterModelCollection>());
            model.Load扶養親族情報();
            var presenter = new FuyoInputDialogPresenter(events) { FuyoInputDialogModel = model };

            // Another screen changes employees while the dialog is open; employee 1 stays listed.
            events.GetEvent<DataModifiedEvent>().Publish(new DataModifiedEventArgs(DataKind.Employee));

            Assert.True(employees.Contains(1));
            Assert.True(model.Is保存可能);
            GC.KeepAlive(presenter);
        }

        [Fact]
        public void AHousingLoanWithoutTheDateMovedInIsAnOmissionAndABlankFormSavesAsBlank()
        {
            IKyuyoService service = new AdapterService();
            var container = new UnityContainer();
            var events = new EventAggregator();
            var master = new CommonMasterModel(service);
            PortalEmployeeContainerData portal = PortalEmployeeAdapter.GetPortalEmployeeListContainerData(Year)
                .PortalEmployeeDatas.Single(p => p.EmployeeID == 1);
            var loan = new JutakuLoanModel(new EmployeeModel(container, portal, null, service, master), events, master,
                new LabelFilterModelCollection(master, service, events, container));
            loan.LoadJutakuLoanInfo();

            Assert.False(loan.HasError);
            Assert.False(loan.SaveJutakuLoanInfo());   // nothing entered

            loan.JutakuLoanData.住宅借入金等特別控除適用数 = 1;
            loan.JutakuLoanData.住宅借入金等年末残高_1回目 = 25000000m;
            Assert.True(loan.HasError);
            loan.JutakuLoanData.居住開始年月日_1回目 = new DateTime(2020, 3, 1);
            Assert.False(loan.HasError);
            Assert.True(loan.SaveJutakuLoanInfo());

            ClosingAdapter.NenchoModuleClosing();
            loan.LoadJutakuLoanInfo();
            Assert.Equal(25000000m, loan.JutakuLoanData.住宅借入金等年末残高_1回目);
        }
    }
}
