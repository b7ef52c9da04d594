/*
 * Registers with the Unity container everything the shared print frame needs for the 給与支払報告書総括表
 * report, and puts the screen into the report region. Most print-side registrations are keyed by
 * the name ReportName, so the print frame resolves this report's parts by that name. The order
 * inside Initialize matters: the presenter and view must be registered before the view is
 * resolved, and the four print form types must be registered before they are resolved into the
 * list. That list is then passed by value into the KyuyoPrintTarget constructor, so it has to be
 * filled first. Registrations given ContainerControlledLifetimeManager yield one shared instance
 * per container; the others yield a new object on each resolve.
 */
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Address.Hisago.GB861;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Address.Obtato333201;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Sokatsuhyo.Hisago.GB1155;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Sokatsuhyo.PlainPaper.A42in1;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo
{
    /// <summary>
    ///   モジュールの初期化
    /// </summary>
    public class SokatsuhyoModule : IModule
    {
        /// <summary>
        ///  帳票名
        /// </summary>
        internal const string ReportName = "給与支払報告書総括表#";

        /// <summary>
        /// Container and region manager are supplied by the modularity framework and kept for use
        /// in Initialize.
        /// </summary>
        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">DI コンテナ</param>
        /// <param name="regionManager">リージョンマネージャー</param>
        public SokatsuhyoModule(IUnityContainer container,
                                IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        /// <summary>
        /// モジュールを初期化する
        /// </summary>
        public void Initialize()
        {
            // The region add that follows resolves ISokatsuhyoView, which only works because
            // RegisterPresentersAndViews has already run. Resolving the view also constructs the
            // singleton presenter, which in turn builds the view model.
            Logger.Instance.Info("給与支払報告書・総括表モジュール初期化開始");

            // プレゼンターとビューを登録
            RegisterPresentersAndViews();

            // リージョンにビューを追加
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<SokatsuhyoView.ISokatsuhyoView>());

            // 印刷用モデルコレクションを登録
            _container.RegisterType<IModelCollectionForPrint,
                                    SokatsuhyoModelCollection>(
                                        ReportName,
                                        new ContainerControlledLifetimeManager());

            // グリッドビューモデルコレクションを登録
            _container.RegisterType<GridViewModelCollectionBase,
                                    LocalGovernmentGridViewModelCollection>(
                                        ReportName,
                                        new ContainerControlledLifetimeManager(),
                                        new InjectionConstructor(ReportName, _container));

            // 印刷フォーム制御を登録
            _container.RegisterType<KyuyoPrintFormControlBase,
                                    SokatsuhyoPrintFormControl>(
                                        ReportName,
                                        new InjectionConstructor(
                                            KyuyoPrintSettingHandler.ConfigPath, _container));

            // プリンター制御を登録
            _container.RegisterType<KyuyoPrinterBase,
                                    MultiMappingKyuyoPrinter>(
                                        ReportName,
                                        new ContainerControlledLifetimeManager(),
                                        new InjectionConstructor(1));

            // 印刷対象制御を登録
            _container.RegisterType<IGenericControl,
                                    SokatsuhyoPrintTargetControl>(ReportName);

            // The view model is created here, once. Because of the cast, it is registered as
            // GenericControlViewModel under ReportName, so a resolve by that base type and name
            // returns this same instance.
            _container.RegisterInstance(ReportName, (GenericControlViewModel)
                                                     new SokatsuhyoPrintViewModel(_container)
                                                     {
                                                        // Gives the print view model a 1-pixel border and
                                                        // makes it visible from the start.
                                                        BorderThickness = new Thickness(1),
                                                        IsVisible = Visibility.Visible
                                                     });

            // 印刷設定モデルに追加
            var printSettingModel = new PrintSettingModel();

            // The four control types are handed to the setting model in exactly this sequence, so
            // reordering the list changes the order the model receives.
            printSettingModel.SetOrderList(new List<System.Type>
                                           {
                                               typeof(KyuyoPrintFormControlBase),
                                               typeof(KyuyoPrintGenericControl),
                                               typeof(KyuyoPrintPrinterControl),
                                               typeof(KyuyoPrintOffsetControl)
                                           });

            // Only this configured instance is returned for PrintSettingModel under ReportName.
            _container.RegisterInstance(ReportName, printSettingModel);

            // 地方選択ビュープレゼンターを登録
            _container.RegisterType<SelectionViewPresenterBase,
                                    LocalGovernmentSelectionViewPresenter>(ReportName);

            // 地方選択ビューを登録
            _container.RegisterType<SelectionViewBase,
                                    LocalGovernmentSelectionView>(ReportName);

            // フォームの登録
            // 株式会社Hisago GB861‐①　給与支払報告書総括表（市町村・都道府県提出用）
            _container.RegisterType<PrintForm.Address.Hisago.GB861.Hisago_GB861Form,
                                    PrintForm.Address.Hisago.GB861.Hisago_GB861Form>(new ContainerControlledLifetimeManager());

            // 株式会社Hisago GB1155‐① 給与支払報告書総括表（控用）
            _container.RegisterType<PrintForm.Sokatsuhyo.Hisago.GB1155.Hisago_GB1155Form,
                                    PrintForm.Sokatsuhyo.Hisago.GB1155.Hisago_GB1155Form>(new ContainerControlledLifetimeManager());

            // 333201　給与支払報告書総括表（市町村、都道府県提出用）
            _container.RegisterType<PrintForm.Address.Obtato333201.Obtato_333201Form,
                                    PrintForm.Address.Obtato333201.Obtato_333201Form>(new ContainerControlledLifetimeManager());

            // 543205　A4普通紙  印刷用フォーム（独自フォーム／給与支払報告書総括表）
            _container.RegisterType<PrintForm.Sokatsuhyo.PlainPaper.A42in1.PlainPaperForm,
                                    PrintForm.Sokatsuhyo.PlainPaper.A42in1.PlainPaperForm>(new ContainerControlledLifetimeManager());

            // The list the container returns is filled here and then handed as a fixed constructor
            // argument to KyuyoPrintTarget below. The forms therefore have to be added before that
            // registration is made.
            var printForms = _container.Resolve<List<IPrintForm>>();
            // Each form type is registered as a singleton above, so this adds the container's
            // shared instance. The order of these four adds is the order of the forms in the list.
            printForms.Add(_container.Resolve<PrintForm.Address.Hisago.GB861.Hisago_GB861Form>());
            printForms.Add(_container.Resolve<PrintForm.Sokatsuhyo.Hisago.GB1155.Hisago_GB1155Form>());
            printForms.Add(_container.Resolve<Obtato_333201Form>());
            printForms.Add(_container.Resolve<PrintForm.Sokatsuhyo.PlainPaper.A42in1.PlainPaperForm>());

            // 印刷ヘルプ管理を登録
            _container.RegisterType<IKyuyoPrintHelpManager,
                                    SokatsuhyoPrintHelpManager>(ReportName,
                                        new ContainerControlledLifetimeManager());

            // 印刷対象を登録
            _container.RegisterType<IKyuyoPrintTarget,
                                    KyuyoPrintTarget>(
                                        ReportName,
                                        new ContainerControlledLifetimeManager(),
                                        new InjectionConstructor(
                                            printForms,
                                            _container.Resolve<PrintViewModel>(),
                                            ReportName));

            // This line is only reached if every registration and resolve above succeeded; an
            // exception skips the completion log.
            Logger.Instance.Info("給与支払報告書・総括表モジュール初期化完了");
        }

        /// <summary>
        /// プレゼンターとビューを登録
        /// </summary>
        protected void RegisterPresentersAndViews()
        {
            // Singleton presenter: SokatsuhyoView takes SokatsuhyoPresenter in its constructor, so
            // the view and any other resolver share this one presenter and its view model.
            _container.RegisterType<SokatsuhyoPresenter>(
                new ContainerControlledLifetimeManager());

            // The view is also a singleton, so the instance added to the region is the same one
            // resolved later.
            _container.RegisterType<ISokatsuhyoView,
                                    SokatsuhyoView.SokatsuhyoView>(
                                        new ContainerControlledLifetimeManager());
        }
    }
}
