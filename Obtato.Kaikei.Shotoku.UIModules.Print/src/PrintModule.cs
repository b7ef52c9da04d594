/*
 * Prism module that loads at startup, registers the print presenter, view and services in the
 * Unity container, then resolves the view and adds it to PrintMainRegion. Initialize must register
 * before it resolves, because IPrintView and its presenter only become available through those
 * registrations. The string constants are the display names of the predefined A4 portrait and
 * landscape print styles.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Interface;
using Obtato.Kaikei.Shotoku.UIModules.Print.View;

namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    [Module(OnDemand = false)]
	public class PrintModule : IModule
	{
		/// <summary>
		/// Unityコンテナ
		/// </summary>
		public IUnityContainer Container { get; private set; }
        
		/// <summary>
		/// リージョン管理者
		/// </summary>
		private readonly IRegionManager _regionManager;

		/// <summary>
		/// イベント集約
		/// </summary>
		private readonly IEventAggregator _eventAggregator;

		#region Predefined Print Style

		public const string A4_TATE_COLOR				= "A4/縦/カラー";
		public const string A4_TATE_MONO				= "A4/縦/モノクロプリンター用";
		public const string A4_TATE_OCR					= "A4/縦/OCR用";
		public const string A4_YOKO_COLOR				= "A4/横/カラー";
		public const string A4_YOKO_MONO				= "A4/横/モノクロプリンター用";
		public const string A4_YOKO_OCR_WO_NENBUN		= "A4/横/OCR用(表題の年分印刷なし)";
		public const string A4_YOKO_OCR_W_NENBUN		= "A4/横/OCR用(表題の年分印刷あり)";

		#endregion

		public PrintModule( IUnityContainer cont, IEventAggregator ea, IRegionManager regionManager )
		{
			Container = cont;
			_regionManager = regionManager;
			_eventAggregator = ea;
		}

		/// <summary>
		/// A region named PrintMainRegion must already exist in the region manager when this runs.
		/// </summary>
		public void Initialize()
		{
			// ビューとサービスを登録
			this.RegisterViewsAndServices();

			// メインビューを取得（UnityContainerを使ってインスタンス作成）
			var mainView = Container.Resolve<IPrintView>();

			// メインビューを挿入
			_regionManager.Regions["PrintMainRegion"].Add( mainView );
		}

		/// <summary>
		/// The factory is registered under the name "Print", so it must be resolved with that name,
		/// which is how PrintTargetFactory.CreatePrintTarget(string) looks up factories.
		/// </summary>
		protected void RegisterViewsAndServices()
		{
            // プレゼンター
            // The view asks for the class, so the one instance stands under both names.
            var presenter = new PrintViewPresenter( Container, _eventAggregator );
            // RegisterInstance keeps this one object for the container's lifetime, so every
            // resolve under either type returns the same presenter.
            Container.RegisterInstance<IPrintViewPresenter>( presenter );
            Container.RegisterInstance<PrintViewPresenter>( presenter );

            // ビュー
            Container.RegisterType<IPrintView, PrintView>( new ContainerControlledLifetimeManager() );

            // サービス
            Container.RegisterType<IPrintTargetFactory, PrintTargetFactory>( "Print" );
            // With a transient lifetime, each resolve builds a new, empty PrintTargetContainer, so
            // separate resolves never share a target list.
            Container.RegisterType <IPrintTargetContainer, PrintTargetContainer>( new TransientLifetimeManager() );
		}
	}
}
