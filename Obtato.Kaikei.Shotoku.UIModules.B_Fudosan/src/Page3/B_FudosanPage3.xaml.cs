/*
 * Code-behind for page 3 of the B_Fudosan form. The constructor binds the static and input layers
 * to the presenter's BindData and links the presenter and input layer back to this page. It then
 * sets up the lightbox with a masking agent and the spotlight list. InitializeLightspots builds
 * the navigation spotlights at most once and stores them in the Unity container. The sosGrid
 * message overlay toggles together with lightbox closability, and the print format picks both
 * which layers are visible and the operation log ID.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku;

using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.ToolKit;


namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page3
{
	public partial class B_FudosanPage3 : PageView, IB_FudosanPage3
	{
		/// <summary>
		/// プレゼンター
		/// </summary>
		B_FudosanPage3Presenter _presenter;

		/// <summary>
		/// 3ページ目整形処理
		/// </summary>
		/// <param name="presenter"></param>
		/// <param name="ea"></param>
		public B_FudosanPage3(B_FudosanPage3Presenter presenter, IEventAggregator ea)
			: base(ea, "B_Fudosan")
		{
			InitializeComponent();

			// The page binds to itself, while the two layers below get the presenter's BindData as
			// their own context.
			DataContext = this;

			_presenter = presenter;
			_presenter.Page = this;

			staticView.DataContext = _presenter.BindData;
			inputView.DataContext = _presenter.BindData;

			// InitializeLightspots swaps this delegate for an empty lambda on its first run, so
			// invoking the delegate builds the spotlights only once.
			_initializeLightspots = InitializeLightspots;

			inputView.Page = this;

			((CompositePresentationEvent<ShowInfoState>)ea.GetEvent<ShowInfoEvent>()).Publish(ShowInfoState.StayOn);

			MaskingAgent maskingAgent = new MaskingAgent();
			// Registers the input layer's controls with the masking agent before the lightbox is
			// initialised with it.
			maskingAgent.RegisterItems(inputView.GetShotokuInputControls(true, false));
			lightbox.Initialize(maskingAgent);

			lightbox.LinkSpotlightList(LightSpots.Values);

			//ナビ窓の画面終了と同時に、ボタンをオフにしたいので、
			this.IsVisibleChanged += delegate(object sender, DependencyPropertyChangedEventArgs e)
			{
				// Runs only on the transition to hidden (NewValue false); the lightbox is reached
				// through the LightBoxLayer override.
				if (!(bool)e.NewValue) LightBoxLayer.Lightoff();
			};
		}

		/// <summary>
		/// 画面表示率によってズームをする。
		/// </summary>
		/// <param name="value">表示率</param>
		public void Zoom(double value)
		{
			((FrameworkElement)KessanshoPage3).LayoutTransform = new ScaleTransform(value / 100, value / 100);
		}

		#region 詳細メッセージ

		/// <summary>
		/// 詳細メッセージを生成する
		/// </summary>
		/// <param name="messages"></param>
		public void MakeShosaiOshirase(System.Collections.Generic.Dictionary<お知らせメッセージID, お知らせ項目> messages)
		{
			inputView.MakeShosaiOshirase(messages, _presenter);
		}

		/// <summary>
		/// 詳細メッセージの表示を切り替える
		/// </summary>
		public void ToggleMessage()
		{
			// The input layer toggles its own message first, then the page flips its sosGrid
			// overlay to match.
			inputView.ToggleMessage();

			if (sosGrid.Visibility == Visibility.Collapsed)
			{
				OpenShosaiMask();
			}
			else
			{
				// Hiding the overlay also restores lightbox closing, which OpenShosaiMask turned
				// off.
				sosGrid.Visibility = Visibility.Collapsed;
				sosGrid.Focusable = false;
				lightbox.Closable = true;
			}
		}

		/// <summary>
		/// 詳細メッセージ(詳細オシラセ)を表示する。
		/// </summary>
		public void OpenShosaiMask()
		{
			// While the overlay is shown it can take focus so sosGrid_KeyDown gets keys, and the
			// lightbox cannot be closed; clicks on it close the message instead.
			sosGrid.Visibility = Visibility.Visible;
			sosGrid.Focusable = true;
			lightbox.Closable = false;
		}

		#endregion

		/// <summary>
		/// ページ表示時の既定の表示状態を設定する。
		/// </summary>
		#region SetDefaultVisibility
		public override void SetDefaultVisibility()
		{
			// Same layer state as the "A4/横/カラー" case in OnPrintFormatChanged.
			ocrView.Visibility = Visibility.Visible;
			formColorView.Visibility = Visibility.Visible;
			formMonoView.Visibility = Visibility.Hidden;
		}
		#endregion


		/// <summary>
		/// ナビゲーションスポットを定義する
		/// </summary>
		#region InitializeLightspots
		private void InitializeLightspots()
		{
			// 連続初期化が発生しないように、空のラムダを設定しておく。
			_initializeLightspots = () => { };

			// Resolves the named list from the container, fills it, and registers the same
			// instance back under the same name below.
			_lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_FudosanPage3");

			Spotlight w;

			w = new Spotlight("NAVI_税理士弁護士等の報酬料金の内訳", inputView);
			// Rect is x, y, width, height, so (525, 605, 485, 110) covers x 525 to 1010 and y 605
			// to 715.
			w.AddHighlight(new Rect(525, 605, 485, 110));
			w.AddDynamicHighlight(inputView.税理士弁護士等の報酬料金の内訳.GetShotokuInputControls(true));
			w.HighlightedControls.AddRange(inputView.税理士弁護士等の報酬料金の内訳.GetShotokuInputControls(true));
			_lightSpots.Add(w.Name, w);

			w = new Spotlight("NAVI_借入金利子の内訳", inputView);
			w.AddHighlight(new Rect(525, 482, 485, 125));
			w.AddDynamicHighlight(inputView.借入金利子の内訳.GetShotokuInputControls(true));
			w.HighlightedControls.AddRange(inputView.借入金利子の内訳.GetShotokuInputControls(true));
			_lightSpots.Add(w.Name, w);

			// This spot has only a fixed rectangle, with no dynamic or highlighted controls.
			w = new Spotlight("NAVI_減価償却費", inputView);
			w.AddHighlight(new Rect(30, 30, 985, 445));
			_lightSpots.Add(w.Name, w);

			w = new Spotlight("OSHIRASE_3ページ：本年分の普通償却費", inputView);
			w.AddHighlight(new Rect(511, 48, 89, 420));
			w.HighlightedControls.AddRange(inputView.減価償却費.GetShotokuInputControls(true));
			_lightSpots.Add(w.Name, w);

			w = new Spotlight("OSHIRASE_3ページ：減価償却費の計算", inputView);
			w.AddHighlight(new Rect(42, 37, 972, 444));
			w.HighlightedControls.AddRange(inputView.差額バー_固定資産_決算額との差額.GetShotokuInputControls(true));
			// Besides the difference bar, this spot also highlights the controls inside the input
			// layer's sosGrid.
			w.HighlightedControls.AddRange(inputView.sosGrid.GetShotokuInputControls(true));
			_lightSpots.Add(w.Name, w);

			w = new Spotlight("OSHIRASE_3ページ：地代家賃の内訳", inputView);
			w.AddHighlight(new Rect(42, 482, 492, 262));
			w.HighlightedControls.AddRange(inputView.地代家賃の内訳.GetShotokuInputControls(true));
			_lightSpots.Add(w.Name, w);

			// Same controls as the NAVI_ spot for this section, but a taller rectangle (147
			// instead of 125).
			w = new Spotlight("OSHIRASE_3ページ：借入金利子の内訳", inputView);
			w.AddHighlight(new Rect(525, 482, 485, 147));
			w.AddDynamicHighlight(inputView.借入金利子の内訳.GetShotokuInputControls(true));
			w.HighlightedControls.AddRange(inputView.借入金利子の内訳.GetShotokuInputControls(true));
			_lightSpots.Add(w.Name, w);

			// コンテナにナビ用スポットを反映させます
			_presenter.Container.RegisterInstance("B_FudosanPage3", _lightSpots);

			// 遅延初期化用の処理が設定されていれば実行します
			if (_lightSpots.LazyInitializeMessage != null) _lightSpots.LazyInitializeMessage();
		}
		#endregion


		public override Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
		{
			get { return lightbox; }
		}

		/// <summary>
		/// 詳細メッセージを閉じる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sosGrid_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// Closing goes through the presenter's close-request event; nothing here changes
			// sosGrid directly.
			_presenter.PublishShosaiCloseRequestEvent();
		}

		/// <summary>
		/// 詳細メッセージを閉じる Escキー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sosGrid_KeyDown(object sender, KeyEventArgs e)
		{
			// Escape requests close; arrow keys and Tab are swallowed so focus cannot move off the
			// open overlay; other keys pass through.
			switch (e.Key)
			{
				case Key.Escape:
					_presenter.PublishShosaiCloseRequestEvent();
					e.Handled = true;
					break;
				case Key.Left:
				case Key.Up:
				case Key.Right:
				case Key.Down:
				case Key.Tab:
					e.Handled = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// ライトボックスをクリックされた時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lightbox_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// The click is consumed only while the message is shown; otherwise it is left to other
			// lightbox handling.
			if (sosGrid.IsVisible)
			{
				_presenter.PublishShosaiCloseRequestEvent();
				e.Handled = true;
			}
		}

		/// <summary>
		/// 操作ログのID
		/// </summary>
		public override int OpeLogId
		{
			get
			{
				// Each of the four print formats maps to its own ID; any other string returns 0.
				switch (this.PrintFormat)
				{
					case "A4/横/カラー":
						return 801020102;

					case "A4/横/モノクロプリンター用":
						return 801020103;

					case "A4/横/OCR用(表題の年分印刷なし)":
						return 801020104;

					case "A4/横/OCR用(表題の年分印刷あり)":
						return 801020105;

					default:
						return 0;
				}
			}
		}

		/// <summary>
		/// 様式切替の時にレイヤーをそのように動かす。
		/// </summary>
		/// <param name="format"></param>
		protected override void OnPrintFormatChanged(string format)
		{
			base.OnPrintFormatChanged(format);
			// Colour shows OCR and colour layers; monochrome shows colour and mono; both OCR
			// formats hide all three; an unknown format leaves visibility unchanged.
			switch (format)
			{
				case "A4/横/カラー":
					ocrView.Visibility = Visibility.Visible;
					formColorView.Visibility = Visibility.Visible;
					formMonoView.Visibility = Visibility.Hidden;
					break;
				case "A4/横/モノクロプリンター用":
					ocrView.Visibility = Visibility.Hidden;
					formColorView.Visibility = Visibility.Visible;
					formMonoView.Visibility = Visibility.Visible;
					break;
				case "A4/横/OCR用(表題の年分印刷なし)":
				case "A4/横/OCR用(表題の年分印刷あり)":
					ocrView.Visibility = Visibility.Hidden;
					formColorView.Visibility = Visibility.Hidden;
					formMonoView.Visibility = Visibility.Hidden;
					break;
			}
		}

		/// <summary>
		/// 印刷ページを返却する
		/// </summary>
		public override System.Collections.Generic.IEnumerable<PrintPage> Contents
		{
			get
			{
				// Always yields the single colour print page, whatever format is selected.
				return new[] { B_FudosanPage3Color };
			}
		}
	}
}
