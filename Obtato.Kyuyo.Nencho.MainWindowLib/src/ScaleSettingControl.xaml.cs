/*
 * Hosts five image buttons for fit to page, fit to height, fit to width, zoom in and zoom out.
 * Each button's left click is re-raised as this control's own parameterless event, so a parent can
 * react without reaching the inner buttons. The wiring runs once, on the first Loaded, after
 * InitializeComponent has created the named buttons.
 */
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using Obtato.CommonApp.Print.Window.Parts;

namespace Obtato.Kyuyo.Nencho.MainWindowLib.UserControls
{
	/// <summary>
	/// 拡大縮小率を設定するユーザーコントロールです。
	/// </summary>
	public partial class ScaleSettingControl : UserControl
    {
		/// <summary>
		/// ページへフィットモードのボタンをクリックしたときに発生します。
		/// </summary>
		public event ImageButtonClickHandler FitToPageClick;
		/// <summary>
		/// 高さにフィットモードのボタンをクリックしたときに発生します。
		/// </summary>
		public event ImageButtonClickHandler FitToHeightClick;
		/// <summary>
		/// 幅にフィットモードのボタンをクリックしたときに発生します。
		/// </summary>
		public event ImageButtonClickHandler FitToWidthClick;
		/// <summary>
		/// ズームインボタンをクリックしたときに発生します。
		/// </summary>
		public event ImageButtonClickHandler ZoomInClick;
		/// <summary>
		/// ズームアウトボタンをクリックしたときに発生します。
		/// </summary>
		public event ImageButtonClickHandler ZoomOutClick;

		/// <summary>
		/// <see cref="ScaleSettingControl"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public ScaleSettingControl()
		{
			this.InitializeComponent();

			this.Loaded += new RoutedEventHandler(ScaleSettingControl_Loaded);
		}

		private void ScaleSettingControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Unsubscribing first keeps a later Loaded, such as after the control is re-added to
			// the tree, from attaching a second set of handlers that would raise each event twice.
			this.Loaded -= new RoutedEventHandler(ScaleSettingControl_Loaded);
			// Each lambda reads the event when the click happens, so subscribers added after
			// loading are still called. With no subscribers the click is ignored.
			this.FitPage.LeftMouseClick += new ImageButtonClickHandler(() => { if (FitToPageClick != null) { FitToPageClick(); } });
			this.FitHeight.LeftMouseClick += new ImageButtonClickHandler(() => { if (FitToHeightClick != null) { FitToHeightClick(); } });
			this.FitWidth.LeftMouseClick += new ImageButtonClickHandler(() => { if (FitToWidthClick != null) { FitToWidthClick(); } });
			this.ZoomIn.LeftMouseClick += new ImageButtonClickHandler(() => { if (ZoomInClick != null) { ZoomInClick(); } });
			this.ZoomOut.LeftMouseClick += new ImageButtonClickHandler(() => { if (ZoomOutClick != null) { ZoomOutClick(); } });
		}
    }
}
