/*
 * The launcher presenter resolves NaviLauncherModel from the container. It builds a
 * CompositeCommand with two children: one publishes ChangeViewEvent with the string parameter, and
 * the other is NaviTransitionModel.ChangeContentCommand. Executing ChangeViewCommand passes the
 * same string to both children.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher
{
	using Microsoft.Practices.Composite.Events;
	using Microsoft.Practices.Composite.Presentation.Commands;
	using Microsoft.Practices.Unity;
	using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

	/// <summary>
	/// ナビ・ランチャーのプレゼンターです。ビューに関連付けられたモデルを保持します。
	/// </summary>
	public class NaviLauncherPresenter : NaviPresenterBase<INaviLauncher>
	{
		/// <summary>
		/// ビューに関連付けられたモデルを取得します。
		/// </summary>
		public NaviLauncherModel NaviLauncherModel { get; private set; }

		/// <summary>
		/// 外部から処理を受けとるビューのコマンドです。
		/// パラメータとして文字列変数を渡すことで、処理を切り分けます。
		/// </summary>
		public CompositeCommand ChangeViewCommand { get; private set; }

		public NaviLauncherPresenter(IUnityContainer container, IEventAggregator eventAggregator)
			: base(container, eventAggregator)
		{
			NaviLauncherModel = Container.Resolve<NaviLauncherModel>();

			this.ChangeViewCommand = new CompositeCommand();
			// A CompositeCommand runs every registered command and can execute only when all of
			// them can execute.
			ChangeViewCommand.RegisterCommand(new DelegateCommand<string>(p => {
				EventAggregator.GetEvent<ChangeViewEvent>().Publish(p);
			}));
			ChangeViewCommand.RegisterCommand(NaviTransitionModel.ChangeContentCommand);
		}
	}
}
