/*
 * Registers this module's main view and two print reports in a Unity container when the module
 * loads. Initialize first registers the presenter and view as singletons and adds the view to the
 * "ShinkokushoReportRegion" region. It then runs two setup methods, and each one registers a full
 * set of print components under its own report-name key. Both sets use the same control order, but
 * they differ in the form control, grid model, printer, selection view and help manager types.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Windows;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

using Controls = Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Controls;
using PrintForm = Obtato.Kyuyo.Nencho.Modules.Fuyokojo.PrintForm;
#endregion

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo
{
    public class FuyokojoModule : IModule
    {
        #region Constructor

        /// <summary>
        /// The container supplies both arguments when it builds the module; they are only stored
        /// here and used later by Initialize.
        /// </summary>
        public FuyokojoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        #endregion

        #region Implementation of IModule

        public void Initialize()
        {
            // This must run before the Resolve below, because IFuyokojoView is an interface and
            // can only be resolved once a mapping for it exists.
            RegisterPresentersAndViews();
            // ShinkokushoReportRegionに扶養控除等申告書メインパネルを設定する
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IFuyokojoView>());

            InitializeForPrintCompanyOnly();
            InitializeForPrintCompanyEmployeeInfo();
        }

        #endregion

        #region 帳票設定

        /// <summary>
        /// 帳票表示用コントロール：明細
        /// </summary>
        internal const string ReportName = "扶養控除等申告書#";
        /// <summary>
        /// Key for the company-and-employee-information report; like ReportName, it names every
        /// registration in its set, so a lookup must use the exact string, trailing "#" included.
        /// </summary>
        internal const string ReportNameCompanyEmployeeInfo = "扶養控除申告書_会社従業員情報#";


        /// <summary>
        /// Container shared by the setup methods; every registration and resolve in this module
        /// goes through it.
        /// </summary>
        private readonly IUnityContainer _container;
        /// <summary>
        /// Region管理者
        /// </summary>
        private readonly IRegionManager _regionManager;

        #endregion

        #region 扶養控除等申告書印刷

        /// <summary>
        /// 扶養控除等申告書印刷設定処理
        /// </summary>
        private void InitializeForPrintCompanyOnly()
        {

            // The form control is built with the print-settings config path and the container as
            // constructor arguments; no lifetime manager is given, so each resolve by this name
            // creates a new control.
            this._container.RegisterType<KyuyoPrintFormControlBase, Controls.FuyokojoPrintFormControl>(FuyokojoModule.ReportName,
                                                                                                          new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));
            //印刷部数
            _container.RegisterType<IGenericControl, PrintCopyBox>(ReportName);
            // RegisterInstance keeps this one object, so every resolve by ReportName returns the
            // same view model, with a uniform border thickness of 1 and visible state.
            _container.RegisterInstance(ReportName, new GenericControlViewModel { BorderThickness = new Thickness(1), IsVisible = Visibility.Visible });
            // 帳票設定情報
            var printSetting = new PrintSettingModel();
            // The list holds six control types in a fixed order, starting with the form control
            // registered above; the second setup method passes an identical list.
            printSetting.SetOrderList(new List<Type>{
                // 帳票概要情報設定コントロール
                typeof(KyuyoPrintFormControlBase),
                // プリンタ設定コントロール
                typeof(KyuyoPrintPrinterControl),
                // オフセット設定コントロール
                typeof(KyuyoPrintOffsetControl),
                // ページ範囲指定コントロール
                typeof(KyuyoPrintRangeControl),
                // ヘッダ・フッタ印字設定コントロール
                typeof(KyuyoPrintHeaderFooterControl),
                // 汎用印刷設定コントロール
                typeof(KyuyoPrintGenericControl)});
            // コンテナに登録
            _container.RegisterInstance(ReportName, printSetting);



            // 帳票印刷用モデルを登録
            _container.RegisterType<IModelCollectionForPrint, Models.FuyokojoModelCollection>(FuyokojoModule.ReportName, new ContainerControlledLifetimeManager());
            // A null grid model collection is registered for this report; it is built with the
            // container and kept as one instance per container.
            _container.RegisterType<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.GridViewModelCollectionBase, Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.NullGridViewModelCollection>(FuyokojoModule.ReportName, new ContainerControlledLifetimeManager(), new InjectionConstructor(_container));

            // 印刷対象リスト
            var printList = _container.Resolve<List<IPrintForm>>();
            // Unity can build these concrete types without a mapping, passing itself to their
            // IUnityContainer constructor; dedicated paper is added first, then plain paper.
            printList.Add(_container.Resolve<PrintForm.FuyokojoKanchoPrintForm>());
            // This list and the PrintViewModel resolved next are passed as fixed values to the
            // singleton KyuyoPrintTarget, so the target keeps these exact objects.
            printList.Add(_container.Resolve<PrintForm.FuyokojoNormalPrintForm>());

            // 印刷用モデル
            PrintViewModel printViewModel = _container.Resolve<PrintViewModel>();

            // 印刷対象
            this._container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(ReportName,
                                                                              new ContainerControlledLifetimeManager(),
                                                                              new InjectionConstructor(printList, printViewModel, ReportName));

            // 印刷オブジェクト
            _container.RegisterType<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers.KyuyoPrinterBase, Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers.UnityKyuyoPrinter>(FuyokojoModule.ReportName, new ContainerControlledLifetimeManager());

            // 印刷明細選択
            _container.RegisterType<SelectionViewBase, NullSelectionView>(FuyokojoModule.ReportName);
            // For this report, the selection view and presenter are null variants and are not
            // singletons.
            _container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(FuyokojoModule.ReportName);

            // ヘルプマネージャ
            this._container.RegisterType<IKyuyoPrintHelpManager, FuyokojoPrintHelpManager>(FuyokojoModule.ReportName, new ContainerControlledLifetimeManager());
        }
        #endregion

        #region 扶養控除申告書_会社従業員情報印刷
        /// <summary>
        /// 扶養控除申告書印刷_会社従業員情報印刷設定処理
        /// </summary>
        private void InitializeForPrintCompanyEmployeeInfo()
        {
            // Same sequence as InitializeForPrintCompanyOnly, but under
            // ReportNameCompanyEmployeeInfo and with the company-and-employee form control; no
            // IGenericControl is registered under this key here.
            this._container.RegisterType<KyuyoPrintFormControlBase, Controls.FuyokojoCompanyEmployeeInfoPrintFormControl>(FuyokojoModule.ReportNameCompanyEmployeeInfo,
                                                                                                                               new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));

            _container.RegisterInstance(ReportNameCompanyEmployeeInfo, new GenericControlViewModel { BorderThickness = new Thickness(1), IsVisible = Visibility.Visible });
            // 帳票設定情報
            var printSetting = new PrintSettingModel();
            printSetting.SetOrderList(new List<Type>{
                // 帳票概要情報設定コントロール
                typeof(KyuyoPrintFormControlBase),
                // プリンタ設定コントロール
                typeof(KyuyoPrintPrinterControl),
                // オフセット設定コントロール
                typeof(KyuyoPrintOffsetControl),
                // ページ範囲指定コントロール
                typeof(KyuyoPrintRangeControl),
                // ヘッダ・フッタ印字設定コントロール
                typeof(KyuyoPrintHeaderFooterControl),
                // 汎用印刷設定コントロール
                typeof(KyuyoPrintGenericControl)});
            // コンテナに登録
            _container.RegisterInstance(ReportNameCompanyEmployeeInfo, printSetting);

            // 帳票印刷用モデルを登録
            _container.RegisterType<IModelCollectionForPrint, Models.FuyokojoCompanyEmployeeInfoModelCollection>(ReportNameCompanyEmployeeInfo, new ContainerControlledLifetimeManager());
            // The employee grid collection receives the report name as well as the container, and
            // it is kept as a singleton.
            _container.RegisterType<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models.GridViewModelCollectionBase, EmployeeGridViewModelCollection>(ReportNameCompanyEmployeeInfo, new ContainerControlledLifetimeManager(), new InjectionConstructor(ReportNameCompanyEmployeeInfo, _container));

            // 印刷対象リスト
            var printList = _container.Resolve<List<IPrintForm>>();
            // Same order as the first report: the dedicated-paper form first, then the plain-paper
            // form.
            printList.Add(_container.Resolve<PrintForm.FuyokojoCompanyEmployeeInfoKanchoPrintForm>());
            printList.Add(_container.Resolve<PrintForm.FuyokojoCompanyEmployeeInfoNormalPrintForm>());

            // 印刷用モデル
            PrintViewModel printViewModel = _container.Resolve<PrintViewModel>();

            // 印刷対象
            this._container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(ReportNameCompanyEmployeeInfo,
                                                                              new ContainerControlledLifetimeManager(),
                                                                              new InjectionConstructor(printList, printViewModel, ReportNameCompanyEmployeeInfo));

            // 印刷オブジェクト
            _container.RegisterType<Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers.KyuyoPrinterBase, Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers.EmployeeKyuyoPrinter>(ReportNameCompanyEmployeeInfo, new ContainerControlledLifetimeManager());

            // 印刷明細選択
            _container.RegisterType<SelectionViewBase, EmployeeSelectionView>(ReportNameCompanyEmployeeInfo);
            // The employee selection view, presenter and printer take the place of the null
            // variants and the Unity printer used by the first report.
            _container.RegisterType<SelectionViewPresenterBase, EmployeeSelectionViewPresenter>(ReportNameCompanyEmployeeInfo);

            // ヘルプマネージャ
            this._container.RegisterType<IKyuyoPrintHelpManager, FuyokojoCompanyEmployeeInfoPrintHelpManager>(FuyokojoModule.ReportNameCompanyEmployeeInfo, new ContainerControlledLifetimeManager());
        }
        #endregion

        #region Presenter-View 設定

        /// <summary>
        /// Both are singletons, so the view added to the region in Initialize is the instance later
        /// resolves return; FuyokojoView.FuyokojoView names the class because FuyokojoView alone is
        /// the imported namespace.
        /// </summary>
        protected void RegisterPresentersAndViews()
        {
            // Presenters
            _container.RegisterType<FuyokojoPresenter, FuyokojoPresenter>(new ContainerControlledLifetimeManager());
            // Views
            _container.RegisterType<IFuyokojoView, FuyokojoView.FuyokojoView>(new ContainerControlledLifetimeManager());
        }

        #endregion
    }
}
