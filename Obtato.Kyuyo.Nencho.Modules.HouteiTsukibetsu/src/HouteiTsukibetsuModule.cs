/*
 * Registers, under the name key ReportName, every type and instance the print frame uses for the
 * monthly breakdown report. Those items are the form control, the range, header/footer and print
 * setting models, the print data collection, a null grid collection, the print target, the
 * printer, the null selection view and presenter, and the help manager. Initialize must run before
 * anything is resolved by that name. Registrations with ContainerControlledLifetimeManager, like
 * RegisterInstance entries, give back one shared object per name.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using IKyuyoPrintTarget = Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.IKyuyoPrintTarget;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu
{
    public class HouteiTsukibetsuModule : IModule
    {
        /// <summary>
        /// Name key for every registration in Initialize. HouteiTsukibetsuPrintForm reads it from
        /// here to resolve the print data collection and the header model, so both sides always use
        /// the same value.
        /// </summary>
        internal const string ReportName = "法定調書合計表内訳_月別#";

        //DI コンテナ
        private readonly IUnityContainer _container;
        //リージョンマネージャー
        private readonly IRegionManager _regionManager;
        /// -------------------------------------------------
        /// <summary>
        ///     印刷フレームのモジュールのコンストラクタです。(2008/07/10) </summary>
        /// <param name="container">
        ///     DIコンテナのインスタンス</param>
        /// <history>
        ///     2008/01/31
        /// </history>
        /// -------------------------------------------------
        public HouteiTsukibetsuModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        /// <summary>
        /// モジュールの初期化を行います。
        /// </summary>
        public void Initialize()
        {
            // No lifetime manager is given, so Unity builds a new form control on each resolve.
            // The config path and this container are passed as its constructor arguments.
            _container.RegisterType<KyuyoPrintFormControlBase, HouteiTsukibetsuPrintFormControl>(
                ReportName,
                new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));

            // RegisterInstance keeps this one object, so every resolve under the name sees the
            // same range settings.
            _container.RegisterInstance<PrintingRangeModel>(ReportName,
                                                              new PrintingRangeModel
                                                              {
                                                                  IsSettingVisibility = Visibility.Visible,
                                                              });

            // All header and footer parts are shown except 順序. The print form resolves this same
            // instance and hands it to KyuyoPrintHeader.
            _container.RegisterInstance<HeaderFooterModel>(ReportName,
                                                             new HouteiTsukibetsuHeaderFooterModel(_container)
                                                             {
                                                                 AllVisibility = Visibility.Visible,
                                                                 Is順序Displayed = false
                                                             });

            _container.RegisterInstance<PrintSettingModel>(ReportName,
                                                             PrintSettingModel.CreateObtatoFormatPrintSettingModel());
            // A singleton within the container. HouteiTsukibetsuPrintForm.SetDataContext resolves
            // it and casts it to this concrete type, and on every print it gets the same
            // collection.
            _container.RegisterType<IModelCollectionForPrint, HouteiTsukibetsuModelForPrintCollection>(
                ReportName,
                new ContainerControlledLifetimeManager());

            _container.RegisterType<GridViewModelCollectionBase, NullGridViewModelCollection>(
                ReportName,
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(_container));

            //印刷フォーム群
            var printForms = _container.Resolve<List<IPrintForm>>();
            // The form list and the view model are resolved here, once. They are fixed into the
            // print target's InjectionConstructor below, so the target receives these exact
            // objects.
            printForms.Add(_container.Resolve<HouteiTsukibetsuPrintForm>());

            //モデル
            var printVM = _container.Resolve<PrintViewModel>();

             _container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(
                 ReportName,
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(printForms, printVM, ReportName));

            _container.RegisterType<KyuyoPrinterBase, UnityKyuyoPrinter>(
                ReportName,
                new ContainerControlledLifetimeManager());

            // No selection screen is provided for this report; both selection slots get the null
            // types, one instance per resolve.
            _container.RegisterType<SelectionViewBase, NullSelectionView>(ReportName);
            _container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(ReportName);
            // Its ShowPrintViewHelp opens help for the monthly breakdown print screen.
            _container.RegisterType<IKyuyoPrintHelpManager, HouteiTsukibetsuPrintHelpManager>(
                ReportName,
                new ContainerControlledLifetimeManager());
        }
    }
}
