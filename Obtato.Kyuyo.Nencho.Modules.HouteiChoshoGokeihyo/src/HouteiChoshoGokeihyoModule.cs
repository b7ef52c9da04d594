/*
 * Wires a report module into a Composite/Unity application. Initialize first registers the
 * presenter and view, then adds the view to the "ShinkokushoReportRegion" region. It then
 * registers the print-frame parts (print view model, grid and selection placeholders, form
 * control, printer, target control, settings model, print target, help manager) under one shared
 * name. The print forms and the PrintViewModel are resolved before the print target is registered,
 * because they are passed to its constructor as fixed values.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.HouteiChoshoGokeihyoView;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using System.Windows;
using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo
{
    /// <summary>
    /// 法定調書合計表モジュールクラス
    /// </summary>
    public class HouteiChoshoGokeihyoModule : IModule
    {
        /// <summary>
        /// Used as the registration name for every named mapping below, so the print frame must
        /// resolve with exactly this string to get this report's parts.
        /// </summary>
        internal const string ReportName = "法定調書合計表#";

        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HouteiChoshoGokeihyoModule(IUnityContainer container, IRegionManager regionManager)
        {
            _container = container;
            _regionManager = regionManager;
        }

        /// <summary>
        /// モジュール初期化
        /// </summary>
        public void Initialize()
        {
            // If any registration or resolve below throws, only this start message is logged and
            // the completion message is never written.
            Common.Logger.Instance.Info("法定調書合計表・法定調書合計表モジュール初期化開始");            
            
            // Must run before the region step, since resolving IHouteiChoshoGokeihyoView needs the
            // mapping registered here.
            RegisterPresentersAndViews();

            //法定調書合計表画面の登録
            _regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IHouteiChoshoGokeihyoView>());

            //新規登録-法定調書合計表
            _container.RegisterType<IModelCollectionForPrint,
                HouteiChoshoGokeihyoPrintViewModel>(ReportName, new ContainerControlledLifetimeManager());

            // The container itself is passed as the constructor argument, so the grid collection
            // receives the same container the module uses.
            _container.RegisterType<GridViewModelCollectionBase,
                NullGridViewModelCollection>(ReportName, new ContainerControlledLifetimeManager(), 
                new InjectionConstructor(_container));

            //設定画面
            _container.RegisterType<KyuyoPrintFormControlBase,
                HouteiChoshoGokeihyoPrintFormControl>(
                ReportName, new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));

            //プリンタコントロール
            _container.RegisterType<KyuyoPrinterBase,
                UnityKyuyoPrinter>(ReportName, new ContainerControlledLifetimeManager());

            //帳票選択
            _container.RegisterType<SelectionViewBase,
                NullSelectionView>(ReportName);

            //帳票選択
            _container.RegisterType<SelectionViewPresenterBase,
                NullSelectionViewPresenter>(ReportName);
                
            //印刷対象
            _container.RegisterType<IGenericControl,
                HouteiChoshoGoukeihyoPrintTargetControl>(ReportName);

            // One preconfigured object with a one-unit border and visible state is returned for
            // every resolve under this name.
            _container.RegisterInstance(ReportName,
                new GenericControlViewModel()
                {
                    BorderThickness = new Thickness(1),
                    IsVisible = Visibility.Visible
                });
            
            //プリント設定
            var printSettingModel = new PrintSettingModel();

            //設定コントロール
            printSettingModel.SetOrderList(new List<System.Type>()
            {
                typeof(KyuyoPrintFormControlBase),       //設定画面
                typeof(KyuyoPrintPrinterControl),        //プリンタ
                typeof(KyuyoPrintOffsetControl),         //位置調整
                typeof(KyuyoPrintGenericControl),        //印刷対象
            });

            // The settings model carries the four control types in the listed sequence.
            _container.RegisterInstance(ReportName, printSettingModel);

            // The three forms are appended to this list in this sequence, and this same list
            // object is handed to the print target below.
            var forms = _container.Resolve<List<IPrintForm>>();

            forms.Add(_container.Resolve<HouteiChoshoGokeihyoKanchoPrintForm>());
            forms.Add(_container.Resolve<HouteiChoshoGokeihyoColorPrintForm>());
            forms.Add(_container.Resolve<HouteiChoshoGokeihyoMonochroPrintForm>());

            // Resolved once here, so the print target receives this instance rather than resolving
            // its own.
            PrintViewModel model = _container.Resolve<PrintViewModel>();

            // The constructor arguments are fixed now, and the container-controlled lifetime gives
            // one print target per container for this name.
            _container.RegisterType<IKyuyoPrintTarget,
                KyuyoPrintTarget>(ReportName, new ContainerControlledLifetimeManager(),
                                    new InjectionConstructor(forms, model, ReportName));
            
            //プリンタ
            _container.RegisterType<KyuyoPrinterBase,
                UnityKyuyoPrinter>(ReportName, new ContainerControlledLifetimeManager());

            //帳票ヘルプ
            _container.RegisterType<IKyuyoPrintHelpManager,
                HouteiChoshoGokeihyoPrintHelpManager>(ReportName, new ContainerControlledLifetimeManager());

            // Reached only when every step above completes without an exception.
            Common.Logger.Instance.Info("法定調書合計表・法定調書合計表モジュール初期化完了");            
        }

        /// <summary>
        /// Presenter、Viewの登録
        /// </summary>
        protected void RegisterPresentersAndViews()
        {
            // Both are container-controlled, so the view added to the region and any later resolve
            // of the view interface are the same instance.
            _container.RegisterType<HouteiChoshoGokeihyoPresenter, HouteiChoshoGokeihyoPresenter>(new ContainerControlledLifetimeManager());
            _container.RegisterType<IHouteiChoshoGokeihyoView, HouteiChoshoGokeihyoView.HouteiChoshoGokeihyoView>(new ContainerControlledLifetimeManager());
        }
    }
}
