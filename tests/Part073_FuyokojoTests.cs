using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.BizService;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizAdapter;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Communication;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.FuyoInputDialog.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models;
using Obtato.YmActivateProxy.Managed;
using Xunit;
using Attach = Obtato.Kyuyo.DataContract.LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination;
using Fuyo = Obtato.Kyuyo.DataContract.FuyoKojoShinkokushoContainerData;

namespace Obtato.Tests
{
    /// <summary>
    /// The dependant deduction form (part 073): the dependants entered for an employee in the input
    /// dialog its presenter opens go to the payroll program's KyuyoService (024) over the engine
    /// stand-in's shipped data file (a company for 2023, employees 1 and 2) in a temp folder, and
    /// come back onto the form, sorted by age and kind and counted. The form fills its sticky notes
    /// with WPF colours and its view is WPF, which Mono cannot load: the form is used without notes,
    /// and the view is a plain stand-in that counts its bindings.
    /// </summary>
    public class Part073_FuyokojoTests : IDisposable
    {
        private const int Year = 2023;
        private readonly KyuyoTestData data = new KyuyoTestData("Part073");

        public Part073_FuyokojoTests()
        {
            data.CopyShipped();
            KyuyoTestData.SetUpOperationLog();
        }

        public void Dispose()
        {
            data.Dispose();
        }

        private sealed class Form : FuyokojoModel
        {
            public Form(IUnityContainer container, IEventAggregator events, CommonMasterModel master, LabelFilterModelCollection labels)
                : base(container, events, null, master, labels)
            {
            }

            public override void FillFusenModel(FusenModel fusenModel, Attach attachDestination)
            {
            }
        }

        private sealed class View : IFuyokojoView
        {
            public int Bound { get; private set; }
            public void BindData() { Bound++; }
            public void AddNewUserFusen() { }
        }

        // The presenter shows an employee as SelectEmployee does after saving the one shown before.
        private sealed class Presenter : FuyokojoPresenter
        {
            public Presenter(IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel,
                LabelFilterModelCollection labelFilterModelCollection)
                : base(container, regionManager, eventAggregator, commonMasterModel, labelFilterModelCollection)
            {
            }

            public EmployeeModel Employee
            {
                get { return PresenterArg; }
            }

            public void Show(EmployeeModel employee)
            {
                PresenterArg = employee;
                Load();
            }

            protected override void ExitApplication()
            {
                throw new InvalidOperationException("The presenter would end the program.");
            }
        }

        // The input dialog's model as ShowFuyoInputDialog builds it; its OK button runs these steps
        // and sends the form to the service, then reads the answer in WPF message boxes.
        private sealed class Dialog : FuyoInputDialogModel
        {
            public Dialog(Presenter presenter)
                : base(presenter.Container, presenter.Employee, presenter.Container.Resolve<IEventAggregator>(), presenter.CommonMasterModel, presenter.LabelFilterModelCollection)
            {
                Load扶養親族情報();
            }

            public DependantModel Add(string name, string relationship, DateTime birthday)
            {
                AddDependent();
                DependantModel dependant = Dependants.Last();
                dependant.Name = name;
                dependant.Relationship = relationship;
                dependant.Birthday = birthday;
                return dependant;
            }

            public int Ok()
            {
                CopyBackDependants();
                CopyBackDepRetirements();
                SetFuyoShinzokuNum();
                return FuyoKojoShinkokushoModel.Save(false);
            }
        }

        // The form's presenter as the year-end program builds it while the payroll program's service
        // is not yet there, then showing the employee chosen in the list.
        private static Presenter Open(long employeeId)
        {
            var container = new UnityContainer();
            IKyuyoService service = KyuyoTestData.Register(container, Year);
            IEventAggregator events = container.Resolve<IEventAggregator>();
            var presenter = container.Resolve<Presenter>();
            KyuyoTestData.Load(container);
            var master = container.Resolve<CommonMasterModel>();
            var labels = container.Resolve<LabelFilterModelCollection>();

            presenter.View = new View();
            presenter.FuyokojoModel = new Form(container, events, master, labels);
            PortalEmployeeContainerData portal = service.GetPortalEmployeeListContainerData()
                .PortalEmployeeDatas.Single(p => p.EmployeeID == employeeId);
            presenter.Show(new EmployeeModel(container, portal, null, service, master));
            return presenter;
        }

        // A son of 19, a mother of 78 living with the employee and a specially disabled son of 11
        // living with the employee.
        private static void EnterFamily(Dialog dialog)
        {
            dialog.Add("見本 一郎", "長男", new DateTime(2004, 5, 10));
            DependantModel mother = dialog.Add("見本 梅", "母", new DateTime(1945, 3, 1));
            mother.IsLivingTogether = true;
            DependantModel child = dialog.Add("見本 次郎", "次男", new DateTime(2012, 8, 1));
            child.DisabilityType = Fuyo.DisabilityPersonType.Special;
            child.IsLivingTogether = true;
        }

        [Fact]
        public void DependantsEnteredComeOutOnTheFormByAgeAndKindAndAreCounted()
        {
            Presenter presenter = Open(1);
            var dialog = new Dialog(presenter);
            dialog.扶養親族等の詳細設定を行う = true;
            EnterFamily(dialog);
            Assert.Equal(0, dialog.Ok());

            // Read again from the data file, as the next start of the program does.
            ClosingAdapter.NenchoModuleClosing();
            presenter = Open(1);
            FuyokojoModel form = presenter.FuyokojoModel;
            扶養親族画面 page = form.BindData.扶養親族画面;
            Assert.Equal(1, ((View)presenter.View).Bound);
            Assert.False(form.IsDirty);

            // The two of 16 or over fill the first rows, each with its category; the child goes to
            // the rows under 16.
            Assert.Equal("見本 一郎", page.控除対象扶養親族_16歳以上_氏名の一行目.Value);
            Assert.Equal("長男", page.控除対象扶養親族_16歳以上_あなたとの続柄の一行目.Value);
            Assert.True(page.控除対象扶養親族_16歳以上_特定扶養親族の一行目);
            Assert.Equal(new int?[] { 16, 5, 10 }, new[] { page.控除対象扶養親族_16歳以上_年の一行目, page.控除対象扶養親族_16歳以上_月の一行目, page.控除対象扶養親族_16歳以上_日の一行目 });
            Assert.Equal("見本 梅", page.控除対象扶養親族_16歳以上_氏名の二行目.Value);
            Assert.True(page.控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の二行目);
            Assert.False(page.控除対象扶養親族_16歳以上_老人扶養親族_その他の二行目);
            Assert.False(page.控除対象扶養親族_16歳以上_特定扶養親族の二行目);
            Assert.Null(page.控除対象扶養親族_16歳以上_氏名の三行目.Value);
            Assert.Equal("見本 次郎", page.扶養親族_16歳未満_氏名の一行目.Value);
            Assert.Null(page.扶養親族_16歳未満_氏名の二行目.Value);

            // The disabled child is counted among the dependants living with the employee; no
            // spouse is declared.
            Assert.Equal(1, page.同居特別障害者_扶養親族のカッコ内);
            Assert.True(page.同居特別障害者_扶養親族カッコ外);
            Assert.Equal(0, page.特別障害者_扶養親族のカッコ内);
            Assert.False(page.特別障害者_扶養親族カッコ外);
            Assert.True(form.BindData.扶養控除申告書画面.配偶者の無);

            // The header names the payer and the employee. The count for the tax calculation is
            // read back with the form: the two of 16 or over, and the disabled child twice, as a
            // disabled person and as one living with the employee.
            Assert.Equal("見本商事株式会社", form.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value);
            Assert.Contains("太郎", form.BindData.扶養控除申告書画面.あなたの氏名.Value);
            Assert.Equal(4L, form.FuyoKojoShinkokushoModel.DependentNumOnTaxCalculation);
        }

        [Fact]
        public void DependantsOfAFormNotSetUpForTheDeductionStayOffIt()
        {
            Presenter presenter = Open(1);
            var dialog = new Dialog(presenter);
            EnterFamily(dialog);   // the detailed setting left off
            Assert.Equal(0, dialog.Ok());

            ClosingAdapter.NenchoModuleClosing();
            presenter = Open(1);
            FuyokojoModel form = presenter.FuyokojoModel;

            // Stored as entered, but the form shows only its header.
            Assert.Equal(3, form.FuyoKojoShinkokushoModel.Dependants.Count);
            Assert.Equal("見本商事株式会社", form.BindData.扶養控除申告書画面.給与支払者の名称_氏名.Value);
            Assert.Null(form.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の一行目.Value);
            Assert.Null(form.BindData.扶養親族画面.扶養親族_16歳未満_氏名の一行目.Value);
            Assert.Equal(0, form.BindData.扶養親族画面.同居特別障害者_扶養親族のカッコ内);
            Assert.False(form.BindData.扶養控除申告書画面.配偶者の無);
        }

        [Fact]
        public void ADependantAddedOnTheFormChangesTheFiguresOfTheNextYearEndRun()
        {
            data.Write(KyuyoTestData.TwoEmployees());
            Presenter presenter = Open(4);
            IKyuyoService service = presenter.Container.Resolve<IKyuyoService>();
            var run = new NenzeigakuModel(service);
            Func<NenchoSummaryData> summary = () => service.GetNenchoSummaryContainerData(new List<long> { 4 }).年調集計情報リスト.Single();
            Assert.Equal(NenzeigakuModel.CalcResult.Succeed, run.税額算出実行(new List<long> { 4 }));
            Assert.Equal(54500m, summary().年税額);

            // A son of 19 is a specified dependant: 630,000 more off the 1,090,000 leaves 460,000,
            // taxed at 5%.
            var dialog = new Dialog(presenter);
            dialog.扶養親族等の詳細設定を行う = true;
            dialog.Add("佐藤 三郎", "長男", new DateTime(2004, 6, 1));
            Assert.Equal(0, dialog.Ok());
            Assert.Equal(54500m, summary().年税額);
            Assert.Equal(NenzeigakuModel.CalcResult.Succeed, run.税額算出実行(new List<long> { 4 }));
            Assert.Equal(630000m, summary().扶養控除);
            Assert.Equal(23000m, summary().年税額);
        }

        // The form printed for each employee chosen in the print frame. Its collection holds print
        // setup types that Mono cannot load, so the model is made without it and without the
        // employee's list columns (department, closing group) that it reads from the collection.
        private sealed class Printed : FuyokojoCompanyEmployeeInfoModel
        {
            public Printed(Presenter presenter)
                : base(presenter.Container, presenter.Container.Resolve<IEventAggregator>(), presenter.Employee, presenter.CommonMasterModel,
                    presenter.LabelFilterModelCollection, null)
            {
            }

            protected override void Set基本系() { }
            protected override void Set部門系() { }
        }

        [Fact]
        public void TheFormPrintedForTheEmployeeJudgesAgesForTheNextYear()
        {
            Presenter presenter = Open(1);
            var dialog = new Dialog(presenter);
            dialog.扶養親族等の詳細設定を行う = true;
            dialog.Add("見本 三郎", "三男", new DateTime(2008, 6, 1));   // 15 at the end of the form's year, 16 at the end of the next
            Assert.Equal(0, dialog.Ok());
            presenter.Show(presenter.Employee);   // reloaded, as after the dialog's OK
            Assert.Equal("見本 三郎", presenter.FuyokojoModel.BindData.扶養親族画面.扶養親族_16歳未満_氏名の一行目.Value);

            // Printed for the employee to fill in, the form is next year's: the boy is 16 then.
            var printed = new Printed(presenter);
            printed.Load扶養親族情報();
            printed.BindData = new 扶養控除申告書();
            printed.Show控除対象扶養親族();
            Assert.Equal("見本 三郎", printed.BindData.扶養親族画面.控除対象扶養親族_16歳以上_氏名の一行目.Value);
            Assert.Null(printed.BindData.扶養親族画面.扶養親族_16歳未満_氏名の一行目.Value);
        }

        // An individual number registered for the employee in the payroll program.
        private void RegisterNumber(long employeeId, string number)
        {
            var info = new 従業員マイナンバー情報Type { 従業員ID = employeeId };
            info.本人マイナンバー情報.従業員の個人番号 = Encoding.ASCII.GetBytes(number);
            var text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text))
            {
                new DataContractSerializer(typeof(従業員マイナンバー情報Type)).WriteObject(writer, info);
            }
            XDocument written = XDocument.Parse(text.ToString());
            XNamespace instance = "http://www.w3.org/2001/XMLSchema-instance";
            XDocument file = XDocument.Load(data.DataFile);
            file.Root.Add(new XElement("Record", new XElement("Key", employeeId),
                new XElement("Value", new XAttribute(instance + "type", "c:従業員マイナンバー情報Type"), written.Root.Elements())));
            file.Save(data.DataFile);
            ClosingAdapter.NenchoModuleClosing();
        }

        private int NumbersShownLogged()
        {
            return XDocument.Load(data.DataFile).Descendants().Count(e => e.Name.LocalName == "Action" && e.Value == "表示");
        }

        [Fact]
        public void ANumberShownIsLoggedOncePerEmployeeShown()
        {
            RegisterNumber(1, "123456789018");
            Presenter presenter = Open(1);
            var events = presenter.Container.Resolve<IEventAggregator>().GetEvent<MynumberVisibilityChangedEvent>();
            Assert.True(presenter.FuyokojoModel.BindData.IsEntriedMynumber);
            Assert.Equal("123456789018", presenter.FuyokojoModel.BindData.扶養控除申告書画面.あなたの個人番号);

            // Another screen's switch leaves the form alone.
            events.Publish(new MynumberVisibilityChangedEventArg("HokenryoKojoView", true));
            Assert.False(presenter.FuyokojoModel.BindData.IsVisibleMynumber);
            Assert.Equal(0, NumbersShownLogged());

            events.Publish(new MynumberVisibilityChangedEventArg("FuyokojoView", true));
            events.Publish(new MynumberVisibilityChangedEventArg("FuyokojoView", true));
            presenter.Show(presenter.Employee);   // reloaded with the numbers still shown
            Assert.True(presenter.FuyokojoModel.BindData.IsVisibleMynumber);
            Assert.Equal(1, NumbersShownLogged());

            // Shown anew after the form was set back, it is logged again.
            presenter.Initialize();
            Assert.False(presenter.FuyokojoModel.BindData.IsVisibleMynumber);
            events.Publish(new MynumberVisibilityChangedEventArg("FuyokojoView", true));
            Assert.Equal(2, NumbersShownLogged());

            // An employee with no number registered leaves nothing to log.
            Presenter other = Open(2);
            other.Container.Resolve<IEventAggregator>().GetEvent<MynumberVisibilityChangedEvent>()
                .Publish(new MynumberVisibilityChangedEventArg("FuyokojoView", true));
            Assert.False(other.FuyokojoModel.BindData.IsEntriedMynumber);
            Assert.Equal(2, NumbersShownLogged());
        }
    }
}
