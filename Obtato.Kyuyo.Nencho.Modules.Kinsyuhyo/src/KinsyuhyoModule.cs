/*
 * Wires the report into the application. Initialize first registers the presenter and view as
 * container singletons and places the view into the "ShinkokushoReportRegion" region. It then
 * registers the print components under the ReportName key, so the print frame can resolve them by
 * that name. The print form is registered and resolved before the print target, because the
 * target's constructor takes the form list and view model captured at that moment rather than
 * resolving them later.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Controls;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using System.Windows;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo
{
    public class KinsyuhyoModule : IModule
    {
        /// <summary>
        /// Every named registration in Initialize uses this key, and it is also passed to the print
        /// target, so changing it changes the lookup key for the whole set of print components.
        /// </summary>
        internal const string ReportName = "金種表#";

        private readonly IUnityContainer _container;
        private readonly IRegionManager _regionManager;

        /// <summary>
        /// Both dependencies are kept for Initialize, which does all registration work; the
        /// constructor itself registers nothing.
        /// </summary>
        public KinsyuhyoModule(IUnityContainer container, IRegionManager regionManager)
        {
            this._container = container;
            this._regionManager = regionManager;
        }

        public void Initialize()
        {
            this.RegisterPresentersAndViews();
            // Resolving here works only because RegisterPresentersAndViews ran on the previous
            // line; with the singleton lifetime, the view placed in the region is the same
            // instance that any later resolve returns.
            this._regionManager.Regions["ShinkokushoReportRegion"].Add(this._container.Resolve<IKinsyuhyoView>());

            #region 印刷機能の登録

            //印刷モデルコレクション
            _container.RegisterType<IModelCollectionForPrint, KinsyuhyoModelCollection>(ReportName,
                new ContainerControlledLifetimeManager());

            //画面表示用モデルコレクション
            _container.RegisterType<GridViewModelCollectionBase, NullGridViewModelCollection>(ReportName,
                new ContainerControlledLifetimeManager(),
                new InjectionConstructor(_container));

            //印刷用ユーザーコントロール
            _container.RegisterType<KyuyoPrintFormControlBase, KinsyuhyoPrintFormControl>(
                ReportName,
                new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));

            //改ページ付随箇所の設定モデル
            this._container.RegisterInstance(ReportName, new PrintingRangeModel()
            {
                IsSettingVisibility = Visibility.Visible,
            });

            //ヘッダフッタ印刷設定モデル
            this._container.RegisterInstance(ReportName,
                (HeaderFooterModel)new KinsyuhyoHeaderFooterModel(this._container)
                {
                    AllVisibility = Visibility.Visible,
                });

            //印刷設定モデル
            this._container.RegisterInstance(ReportName, PrintSettingModel.CreateObtatoFormatPrintSettingModel());

            //印刷分類モデル
            this._container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(ReportName);
            this._container.RegisterType<SelectionViewBase, NullSelectionView>(ReportName);

            //プリンタオブジェクトの登録
            this._container.RegisterType<KyuyoPrinterBase, UnityKyuyoPrinter>(ReportName, new ContainerControlledLifetimeManager());

            //帳票の登録
            this._container
                .RegisterType<KinsyuhyoPrintForm, KinsyuhyoPrintForm>(new ContainerControlledLifetimeManager());

            // The form list receives the singleton form registered just above; this list instance
            // and the PrintViewModel resolved next become fixed constructor arguments of the print
            // target.
            var printFormList = this._container.Resolve<List<IPrintForm>>();
            printFormList.Add(this._container.Resolve<KinsyuhyoPrintForm>());
            var viewCollection = this._container.Resolve<PrintViewModel>();

            //印刷ターゲットの登録
            this._container
                .RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(
                    ReportName,
                    new ContainerControlledLifetimeManager(),
                    new InjectionConstructor(printFormList, viewCollection, ReportName));

            // 印刷ヘルプ
            this._container
                .RegisterType<IKyuyoPrintHelpManager, KinsyuhyoPrintHelpManager>(
                    ReportName,
                    new ContainerControlledLifetimeManager());

            #endregion
        }

        /// <summary>
        /// Registers the presenter and view as singletons; it must run before the view is resolved
        /// in Initialize.
        /// </summary>
        protected void RegisterPresentersAndViews()
        {
            this._container.RegisterType<KinsyuhyoPresenter, KinsyuhyoPresenter>(new ContainerControlledLifetimeManager());
            this._container.RegisterType<IKinsyuhyoView, KinsyuhyoView.KinsyuhyoView>(new ContainerControlledLifetimeManager());
        }
    }
}
