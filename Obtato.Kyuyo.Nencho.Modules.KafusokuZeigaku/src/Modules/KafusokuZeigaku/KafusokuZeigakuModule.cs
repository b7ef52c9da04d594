/*
 * Registers this module's list presenter, view and dialog presenter, places the view in the
 * ShinkokushoReportRegion, and then wires the report's printing pieces. Each print component is
 * registered under the ReportName key, so code resolving by that name gets this report's form
 * control, range, header and footer, settings, model collection, target, printer, selection view
 * and help. RegisterPresentersAndViews must run before the view is resolved, because it maps
 * IKafusokuZeigakuView.
 */
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Controls;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.NenzeigakuDialog;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Utilities;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku
{
	public class KafusokuZeigakuModule : IModule
	{
		internal const string REGISTRY_SUB_KEY = @"yend.rfb\ettk.rfd";
		/// <summary>
		/// Name key shared by every print registration in Initialize.
		/// </summary>
		internal const string ReportName = @"過不足税額一覧#";
        private readonly IUnityContainer _container;
		private readonly IRegionManager _regionManager;

		public KafusokuZeigakuModule(IUnityContainer container, IRegionManager regionManager)
		{
			_container = container;
			_regionManager = regionManager;
		}

		public void Initialize()
		{
			RegisterPresentersAndViews();
			// The view can only be resolved here because RegisterPresentersAndViews has already
			// mapped the interface.
			_regionManager.Regions["ShinkokushoReportRegion"].Add(_container.Resolve<IKafusokuZeigakuView>());

			// 印刷処理
			// 印刷設定画面の初期化
			_container.RegisterType<KyuyoPrintFormControlBase, KafusokuZeigakuPrintFormControl>(ReportName, new InjectionConstructor(KyuyoPrintSettingHandler.ConfigPath, _container));

			// 印刷範囲設定UI
			_container.RegisterInstance(ReportName, new PrintingRangeModel { IsSettingVisibility = Visibility.Visible });

			// ヘッダーフッター情報の初期化
			_container.RegisterInstance(ReportName, (HeaderFooterModel)new KafusokuZeigakuHeaderFooterModel(_container) { AllVisibility = Visibility.Visible });

			// 印刷設定情報の初期化
			_container.RegisterInstance(ReportName, PrintSettingModel.CreateObtatoFormatPrintSettingModel());

			// 印刷表示Viewの初期化
			_container.RegisterType<IModelCollectionForPrint, KafusokuZeigakuModelCollection>(ReportName, new ContainerControlledLifetimeManager());
			// ContainerControlledLifetimeManager makes the container return one shared instance
			// for the named registration on every resolve.
			_container.RegisterType<GridViewModelCollectionBase, NullGridViewModelCollection>(ReportName, new ContainerControlledLifetimeManager(), new InjectionConstructor(_container));

			// 用紙のリストを作成して渡す
			var formService = _container.Resolve<System.Collections.Generic.List<IPrintForm>>();
			formService.Add(_container.Resolve<KafusokuZeigakuPrintForm>());
			var printViewModel = _container.Resolve<PrintViewModel>();
			// The target receives, as fixed constructor arguments, the form list that
			// KafusokuZeigakuPrintForm was just added to and the print view model resolved at this
			// point.
			_container.RegisterType<IKyuyoPrintTarget, KyuyoPrintTarget>(ReportName, new ContainerControlledLifetimeManager(), new InjectionConstructor(formService, printViewModel, ReportName));

			// 印刷処理の初期化
			_container.RegisterType<KyuyoPrinterBase, UnityKyuyoPrinter>(ReportName, new ContainerControlledLifetimeManager());

			// 印刷選択View初期化
			_container.RegisterType<SelectionViewBase, NullSelectionView>(ReportName);

			// 印刷選択ViewPresenter初期化
			_container.RegisterType<SelectionViewPresenterBase, NullSelectionViewPresenter>(ReportName);

			// 印刷ヘルプ画面ヘルプ情報の初期化
			_container.RegisterType<IKyuyoPrintHelpManager, KafusokuZeigakuPrintHelpManager>(ReportName, new ContainerControlledLifetimeManager());
		}

		protected void RegisterPresentersAndViews()
		{
			// 過不足税額一覧画面
			_container.RegisterType<KafusokuZeigakuIchiranPresenter, KafusokuZeigakuIchiranPresenter>(new ContainerControlledLifetimeManager());
			_container.RegisterType<IKafusokuZeigakuView, KafusokuZeigakuView>(new ContainerControlledLifetimeManager());

			// 年税額表ダイアログ
			_container.RegisterType<NenzeigakuDialogPresenter, NenzeigakuDialogPresenter>(new ContainerControlledLifetimeManager());

			// Resolving here creates the shared dialog presenter during module start-up rather
			// than on its first use.
			_container.Resolve<NenzeigakuDialogPresenter>();
		}
	}
}
