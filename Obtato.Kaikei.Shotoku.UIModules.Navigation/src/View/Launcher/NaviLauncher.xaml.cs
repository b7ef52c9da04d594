/*
 * Code-behind for the launcher view. The presenter-taking constructor binds the view to
 * NaviLauncherPresenter, and once the view is loaded, focus moves to _beforeKessan.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.Launcher
{
	using System.Windows;
	using System.Windows.Controls;

	/// <summary>
	/// NaviLauncher.xaml の相互作用ロジック
	/// </summary>
	public partial class NaviLauncher : UserControl, INaviLauncher
	{
		public NaviLauncher()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// 対象プレゼンターを関連付けたインスタンスを生成します。
		/// </summary>
		/// <param name="presenter"></param>
		public NaviLauncher(NaviLauncherPresenter presenter)
			: this()
		{
			// Bindings in the view resolve against the presenter, including its NaviLauncherModel
			// and ChangeViewCommand.
			this.DataContext = presenter;
			presenter.View = this;
		}

		#region イベント

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			_beforeKessan.Focus();
		}

		#endregion
	}
}
