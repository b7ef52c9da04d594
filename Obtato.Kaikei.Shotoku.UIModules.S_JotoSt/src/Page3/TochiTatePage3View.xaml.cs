/*
 * Shows page 3 of the land and building transfer statement as stacked mask, input, static, form
 * and navigation layers. It also supplies the colour print page and a print log id chosen by the
 * selected format. The constructor links the view to its presenter, binds the layers, and sets up
 * a lightbox over the input controls. InitializeLightspots builds the named spotlights for guided
 * notices and registers them in the container. SetHensyuOshiraseItem can later rebuild one
 * combined notice spotlight from a flag string. SetBindData rebinds all layers, and the presenter
 * calls it whenever the parent data changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Interface;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.PrintDocument;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.Print;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page3
{
	public partial class TochiTatePage3View : MultiPageView, ITochiTatePage3View
	{
		#region ■ プロパティ ■ ──────────────────────────

		/// <summary>
		/// Set in the constructor and used by SetBindData and InitializeLightspots.
		/// </summary>
		private TochiTatePage3PagePresenter _presenter;
		public NaviLayer NaviLayer
		{
			get
			{
				// Exposes the navigation layer so the presenter can toggle its paths.
				return naviView;
			}

		}

		/// <summary>
		/// 土地建物等の譲渡所得の内訳書(3)画面上レイヤのGet/Set
		/// </summary>
		public FormLayer FormView
		{
			get { return formView; }
		}

		/// <summary>
		/// カラー版印刷ページ
		/// </summary>
		public PrintStaticPage tochiTatePage3ViewColor
		{
			// Returned by Contents as the only printed page.
			get { return TochiTatePage3ViewColor; }
		}
		#endregion

		#region ■ コンストラクタ ■ ───────────────────────
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="presenter">プレゼンター</param>
		/// <param name="ea">イベント集約インスタンス</param>
		public TochiTatePage3View(TochiTatePage3PagePresenter presenter, IEventAggregator ea)
			: base(ea, "KakuteiB")
		{
			// Must run first, because everything below touches named XAML elements such as
			// inputView and lightbox.
			this.InitializeComponent();
			this.DataContext = this;
			_presenter = presenter;

			// The presenter's event handlers call back through Page, so it is set before any
			// binding happens.
			_presenter.Page = this;
			this.inputView.Page = this;
			// true skips moving the focus, since no control can hold it while the view is still
			// being built.
			SetBindData(true);

			// InitializeLightspots swaps this delegate for a no-op, so running it through the
			// field builds the spotlights at most once.
			_initializeLightspots = InitializeLightspots;
			var Handler = new MaskingAgent();
			// The masking agent receives the shotoku input controls of the input layer, and the
			// lightbox uses it to mask them.
			Handler.RegisterItems(Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(this.inputView, true ,false));
			lightbox.Initialize(Handler);
			lightbox.LinkSpotlightList(LightSpots.Values);
			//Inputlayerが非表示になった時にLightboxの表示が残るため、
			//CloseするメソッドをVisibilityのハンドラに追加する。
			this.IsVisibleChanged += (sender, e) =>
			{
				if ((bool)e.NewValue == false)
				{
					// NewValue is the boxed new IsVisible value, so false means the view has just
					// been hidden.
					LightBoxLayer.Lightoff();
				}
			};
		}
		#endregion

		#region ■ パブリックメソッド ■ ──────────────────

		/// <summary>
		/// 拡大縮小
		/// </summary>
		/// <param name="value"></param>
		public void Zoom(double value)
		{
			// value is a percentage. For example, 150 gives a scale of 1.5 on both axes, and 100
			// leaves the page unscaled.
			this.TochiTatePage3.LayoutTransform = new ScaleTransform(value / 100,
									      value / 100);
		}

		public Window GetWindow()
		{
			return base.GetParentWindow();
		}

		/// <summary>
		/// デフォルトを指定する
		/// </summary>
		public override void SetDefaultVisibility()
		{
			formView.Visibility = Visibility.Visible;
		}

		/// <summary>
		/// イベント登録初期化処理（Lightboxの初期化処理を兼ねる）
		/// </summary>
		private void InitializeLightspots()
		{
			//最初にもどしておく
			//初期化
			_initializeLightspots = () => { };
			//初期化
			_lightSpots = new NaviSpotlist();

			// Each spotlight gets one rectangle on Paper. Every control passed in is both listed
			// in HighlightedControls and registered as its own dynamic highlight.
			Action<string, Rect, IEnumerable<FrameworkElement>> addLightspot = (name, rect, element) =>
			{
				Spotlight s = new Spotlight(name, Paper);
				s.AddHighlight(rect);
				s.HighlightedControls.AddRange(element);

				foreach (var eachElm in element)
				{
					s.AddDynamicHighlight(eachElm);
				}

				_lightSpots.Add(name, s);
			};

			// The rectangles are given in Paper coordinates as x, y, width and height.
			addLightspot("OSHIRASE_3面：償却費相当額", new System.Windows.Rect(395, 446, 123, 73),
				Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.償却費相当額, true));


			Spotlight spot = null;
			spot = new Spotlight("OSHIRASE_3面：取得費", Paper);
			spot.AddHighlight(new Rect(517, 446, 231, 73));
			// Cost of acquisition gets the same controls as both dynamic and static highlights.
			spot.AddDynamicHighlight(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.取得費, true));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.取得費, true));
			_lightSpots.Add(spot.Name, spot);

			spot = new Spotlight("OSHIRASE_3面：譲渡費用", Paper);
			spot.AddHighlight(new Rect(507, 764, 242, 64));
			// Transfer expenses only lists its controls and gets no dynamic highlight.
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.譲渡費用, true));
			_lightSpots.Add(spot.Name, spot);

			// The three calculation spotlights share the same origin and width. Their heights are
			// 218, 259 and 280 for one, two and three rows.
			spot = new Spotlight("OSHIRASE_3面：譲渡所得金額の計算をします。", Paper);
			spot.AddHighlight(new Rect(64, 804, 689, 218));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.譲渡所得金額の計算, true));
			_lightSpots.Add(spot.Name, spot);

			spot = new Spotlight("OSHIRASE_3面：譲渡所得金額の計算をします。：2行用", Paper);
			spot.AddHighlight(new Rect(64, 804, 689, 259));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.譲渡所得金額の計算, true));
			_lightSpots.Add(spot.Name, spot);

			spot = new Spotlight("OSHIRASE_3面：譲渡所得金額の計算をします。：3行用", Paper);
			spot.AddHighlight(new Rect(64, 804, 689, 280));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.譲渡所得金額の計算, true));
			_lightSpots.Add(spot.Name, spot);

			spot = new Spotlight("OSHIRASE_3面：4「特例適用条文」", Paper);
			spot.AddHighlight(new Rect(108, 848, 99, 174));
			// Each of the three rows appends the calculation container, so that container appears
			// three times in the list.
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.特例適用条文1, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.特例適用条文2, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.特例適用条文3, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			_lightSpots.Add(spot.Name, spot);

			spot = new Spotlight("OSHIRASE_3面：4「区分」", Paper);
			spot.AddHighlight(new Rect(66, 848, 58, 174));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.区分1, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.区分2, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.区分3, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			_lightSpots.Add(spot.Name, spot);

			// Registers the finished spotlight list in the container under this name, so other
			// code can resolve it.
			_presenter.Container.RegisterInstance("ShinkokuJotoShotokuPage3", _lightSpots);
		}

		/// <summary>
		/// 編集おしらせ項目の追加
		/// </summary>
		public void SetHensyuOshiraseItem(String paramerter)
		{
			//1行でも入力されていなかったら
			if (paramerter.IndexOf('1') == -1)
			{
				// With no '1' anywhere in the string, the method returns and the existing
				// spotlight is left as it is.
				return;
			}

			//おかしい設定だったら
			if (paramerter.Length < 5)
			{
				// Needs at least five flags. For example, "1" contains a '1' but still returns
				// here.
				return;
			}

			//すでに追加されていたら一回削除する
			if (_lightSpots.ContainsKey("OSHIRASE_譲渡所得の内訳書：3面"))
			{
				// _lightSpots is assigned in InitializeLightspots. The old entry is removed so the
				// spotlight is rebuilt from the current flags.
				_lightSpots.Remove("OSHIRASE_譲渡所得の内訳書：3面");
			}

			Spotlight spot = null;
			spot = new Spotlight("OSHIRASE_譲渡所得の内訳書：3面", Paper);

			// Each of positions 0 to 4 turns on one section. For example, "10100" highlights the
			// depreciation equivalent and the transfer expenses only.
			if (paramerter.Substring(0, 1) == "1")
			{
				spot.AddHighlight(new Rect(395, 446, 123, 73));
				spot.AddDynamicHighlight(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.償却費相当額, true));
				spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.償却費相当額, true));
			}
			if (paramerter.Substring(1, 1) == "1")
			{
				spot.AddHighlight(new Rect(517, 446, 231, 73));
				spot.AddDynamicHighlight(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.取得費, true));
				spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.取得費, true));
			}
			if (paramerter.Substring(2, 1) == "1")
			{
				spot.AddHighlight(new Rect(507, 764, 242, 64));
				spot.AddDynamicHighlight(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.譲渡費用, true));
				spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.譲渡費用, true));
			}
			if (paramerter.Substring(3, 1) == "1")
			{
				// Uses the first-row revenue checkbox. Its number box is listed in
				// HighlightedControls but gets no dynamic highlight.
				spot.AddHighlight(new Rect(193, 848, 122, 91));
				spot.AddDynamicHighlight(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.checkBox_譲渡所得金額の計算_収入金額_1行目, true));
				spot.HighlightedControls.Add(inputView.numBox_譲渡所得金額の計算_収入金額_1行目);
				spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.checkBox_譲渡所得金額の計算_収入金額_1行目, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			}

			if (paramerter.Substring(4, 1) == "1")
			{
				// Same pattern as the previous flag, for the first-row necessary expenses checkbox
				// and number box.
				spot.AddHighlight(new Rect(301, 848, 122, 91));
				spot.AddDynamicHighlight(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.checkBox_譲渡所得金額の計算_必要経費_1行目, true));
				spot.HighlightedControls.Add(inputView.numBox_譲渡所得金額の計算_必要経費_1行目);
				spot.HighlightedControls.AddRange(Obtato.Kaikei.Shotoku.Library.ToolKit.Utility.GetShotokuInputControls(inputView.checkBox_譲渡所得金額の計算_必要経費_1行目, true).Concat(new[] { inputView.譲渡所得金額の計算 }));
			}
			// The spotlight is added even when only some of the flags are set.
			_lightSpots.Add(spot.Name, spot);
		}
		#endregion

		#region ■  オーバーライド用プロパティ ■ ─────
		/// <summary>
		/// Gives the base class this view's lightbox element, which the visibility handler also
		/// closes.
		/// </summary>
		public override Library.UserCtrls.LightboxLayer.LightboxLayer LightBoxLayer
		{
			get
			{
				return lightbox;
			}
		}
		#endregion

		#region ■ 雛形関連 ■ ────────────────────────────

		/// <summary>
		/// The same colour page is returned whatever PrintFormat is selected.
		/// </summary>
		public override IEnumerable<PrintPage> Contents
		{
			get
			{
				//カラー版はこっちを使う
				return new[] {
					tochiTatePage3ViewColor
				};
			}
		}
		public override int OpeLogId
		{
			get
			{
				// The three known formats share one form number and differ only in the variant: 2
				// for colour, 3 for monochrome and 4 for OCR. Any other format gives 0.
				switch (this.PrintFormat)
				{
					case "A4/縦/カラー":
						return OpeLogPrintId.MakeChohyoId(8002301, 2);
					case "A4/縦/モノクロプリンター用":
						return OpeLogPrintId.MakeChohyoId(8002301, 3);
					case "A4/縦/OCR用":
						return OpeLogPrintId.MakeChohyoId(8002301, 4);
					default:
						return 0;
				}
			}
		}
		#endregion

		#region ■ バインド情報の設定 ■ ───
		/// <summary>
		/// 明細書にバインドするデータを設定し直します。
		/// </summary>
		public void SetBindData(bool initializing = false)
		{
			// Outside initialization, the focus is moved off the page and the returned element is
			// kept so it can be focused again after rebinding.
			var ff = initializing ? null : this.MoveFocusToParent();

			// All three layers take their DataContext from the presenter's current BindData, so it
			// must already be up to date.
			this.maskView.BindData(_presenter);
			this.inputView.BindData(_presenter);
			this.staticView.BindData(_presenter);

			if (ff != null)
				ff.Focus();

		}

		#endregion
	}

}
