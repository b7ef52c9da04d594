using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H26;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm.Government.H27;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo
{
    /// <summary>
    /// 源泉徴収簿モジュールの初期化インスタンス。
    /// The ledger is a print form only: this registers, under its report name, what the print
    /// frame resolves when the menu opens the ledger's print view (ShowPrintFormCommand).
    /// </summary>
    public class GensenChoshuboModule : IModule
    {
        internal const string ReportName = ReportNames.GensenChoshubo;

        private readonly IUnityContainer _container;

        public GensenChoshuboModule(IUnityContainer container)
        {
            _container = container;
        }

        public void Initialize()
        {
            // The print view's option dialog reloads the ledger's column settings into the manager
            // and the ledger's models read them from it, so both share one manager; likewise the
            // print target is kept in one PrintConfig.
            _container.RegisterType<MeisaiKomokuModelManager, MeisaiKomokuModelManager>(new ContainerControlledLifetimeManager());
            _container.RegisterType<PrintConfig, PrintConfig>(new ContainerControlledLifetimeManager());

            // The form control and the target selector reach the model collection by its own type.
            var modelCollection = new GensenChoshuboModelCollection(_container);
            _container.RegisterInstance<IModelCollectionForPrint>(ReportName, modelCollection);
            _container.RegisterInstance<GensenChoshuboModelCollection>(ReportName, modelCollection);
            _container.RegisterType<GridViewModelCollectionBase, EmployeeGridViewModelCollection>(ReportName, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(new object[] { ReportName, _container }));

            _container.RegisterType<KyuyoPrintFormControlBase, GensenChoshuboPrintFormControl>(ReportName,
                new InjectionConstructor(new object[] { KyuyoPrintSettingHandler.ConfigPath, _container }));
            // 印字対象（すべて／年末調整欄のみ）
            _container.RegisterType<IGenericControl, KanchoPrintTargetSelector>(ReportName, new InjectionConstructor(_container));
            _container.RegisterInstance(ReportName, new GenericControlViewModel { BorderThickness = new Thickness(1), IsVisible = Visibility.Visible });

            _container.RegisterType<SelectionViewPresenterBase, EmployeeSelectionViewPresenter>(ReportName);
            _container.RegisterType<SelectionViewBase, EmployeeSelectionView>(ReportName);
            _container.RegisterType<KyuyoPrinterBase, EmployeeKyuyoPrinter>(ReportName, new ContainerControlledLifetimeManager());
            _container.RegisterType<IKyuyoPrintHelpManager, GensenChoshuboPrintHelpManager>(ReportName, new ContainerControlledLifetimeManager());

            // 官庁指定用紙（本年分・翌年分、罫線有を含む）
            var printForms = _container.Resolve<List<IPrintForm>>();
            printForms.Add(new GovernmentGensenChoshuboFormH26(_container));
            printForms.Add(new GovernmentGensenChoshuboFormH27(_container));
            printForms.Add(new GovernmentGensenChoshuboWithLineFormH26(_container));
            printForms.Add(new GovernmentGensenChoshuboWithLineFormH27(_container));

            var printViewModel = _container.Resolve<PrintViewModel>();
            _container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(ReportName, new ContainerControlledLifetimeManager(),
                new InjectionConstructor(new object[] { printForms, printViewModel, ReportName }));
        }
    }
}
