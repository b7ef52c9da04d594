/*
 * Builds the on-screen and printable first page of form four. The constructor links the presenter
 * in both directions and binds the input, static and mask layers to it. It also gives the input
 * controls to a masking agent for the lightbox, and turns the lightbox off whenever the page is
 * hidden. InitializeLightspots creates the guidance spotlights once and shares them through the
 * Unity container under the page key. SetHensyuOshiraseItem adds one combined spotlight chosen by
 * a flag string, and print-format changes switch which background layers are visible.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page3;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
{
	/// <summary>
	/// KakuteiBPage4_1.xaml の相互作用ロジック
	/// </summary>
	public partial class KakuteiBPage4_1 : PageView, IKakuteiBPage4_1
	{
		private KakuteiBPage4_1Presenter _presenter;

		public KakuteiBPage4_1(KakuteiBPage4_1Presenter presenter, IEventAggregator ea) : base(ea, "KakuteiB")
		{
			this.InitializeComponent();
			// Bindings in the page's own XAML resolve against the page; the layers are given the
			// presenter through BindData below.
			this.DataContext = this;

			_presenter = presenter;
			// The presenter calls back through Page when zoom events arrive, so this has to be set
			// before any zoom is published.
			_presenter.Page = this;
			inputView.Page = this;

			// BindDataの描画
			inputView.BindData(_presenter);
			staticView.BindData(_presenter);
			maskView.BindData(_presenter);

			// Kept as a delegate so InitializeLightspots can replace it with a no-op and run its
			// body only once.
			_initializeLightspots = new Action(InitializeLightspots);

			// 入力コントロールの取得
			var agent = new MaskingAgent();
			// The input view's controls are registered with the agent that the lightbox is
			// initialized with on the next lines.
			agent.RegisterItems(inputView.GetShotokuInputControls(true));

			// プロパティのバインド
			lightbox.Initialize(agent);
			lightbox.LinkSpotlightList(LightSpots.Values);

			// 非表示になったらライトボックスを消灯
			this.IsVisibleChanged += (sender, e) => { if (!((bool)e.NewValue)) LightBoxLayer.Lightoff(); };
		}

		/// <summary>
		/// value is a percentage: 150 gives a 1.5 scale on both axes. A LayoutTransform, unlike a
		/// RenderTransform, makes the surrounding layout reflow to the scaled size.
		/// </summary>
		public void Zoom(double value)
		{
			this.Shinkoku4Page1.LayoutTransform = new ScaleTransform(value / 100.0d, value / 100.0d);
		}

		public System.Windows.Window GetWindow()
		{
			return base.GetParentWindow();
		}

		/// <summary>
		/// Same layer state as the color print format, except that staticView is left as it is.
		/// </summary>
		public override void SetDefaultVisibility()
		{
			this.formView.Visibility = Visibility.Visible;
			this.formOCRMonochromeView.Visibility = Visibility.Collapsed;
			this.ocrView.Visibility = Visibility.Visible;
		}

		private void InitializeLightspots()
		{
			// Swapped for an empty action first, so later invocations through the delegate do
			// nothing.
			_initializeLightspots = () => { };

			// 作る
			_lightSpots = _presenter.Container.Resolve<NaviSpotlist>("KakuteiBPage4_1");

			// Each spotlight gets one rectangle on Paper plus the controls it points at, and is
			// stored under its message key.
			Action<string, Rect, List<FrameworkElement>> addSpotlight = (name, rect, elements) =>
			{
				var spotlight = new Spotlight(name, Paper);
				spotlight.AddHighlight(rect);
				spotlight.HighlightedControls.AddRange(elements);
				_lightSpots.Add(name, spotlight);
			};

			addSpotlight("OSHIRASE_第四表：１損失額又は所得金額：B：譲渡：短期：分離譲渡", new Rect(114.76, 242.44, 622.32, 48.56), inputView.譲渡_短期_分離.GetShotokuInputControls(true));
			addSpotlight("OSHIRASE_第四表：１損失額又は所得金額：B：譲渡：長期：分離譲渡", new Rect(114.76, 304.84, 622.32, 48.56), inputView.譲渡_長期_分離.GetShotokuInputControls(true));
			addSpotlight("OSHIRASE_第四表：１損失額又は所得金額：分離課税の譲渡所得の特別控除額の合計額", new Rect(143.24, 649.64, 207.76, 47.6), inputView.分離課税の譲渡所得の特別控除額の合計額.GetShotokuInputControls(true));
			addSpotlight("OSHIRASE_第四表：特例適用条文", new Rect(526.52, 650.04, 210.56, 47.6), inputView.特例適用条文.GetShotokuInputControls(true));

			// 呼ぶ
			if (_lightSpots.LazyInitializeMessage != null)
			{
				// The optional callback on the list runs only after all four spots have been
				// added, so it can rely on them.
				_lightSpots.LazyInitializeMessage();
			}

			// お届け
			_presenter.Container.RegisterInstance<NaviSpotlist>("KakuteiBPage4_1", _lightSpots);
		}

		/// <summary>
		/// 編集おしらせ入力項目にアサインされた番号からスポットライトを付けます。
		/// </summary>
		/// <param name="paramerter">編集おしらせ入力項目文字列</param>
		public void SetHensyuOshiraseItem(string paramerter)
		{
			// The flag string needs at least one '1' and nine characters; positions 0 to 8 each
			// switch on one area. For example, "100000001" highlights only the A ordinary-income
			// row and the futures row.
			if (paramerter.IndexOf('1') == -1 || paramerter.Length < 9) return;

			// OSHIRASE_第四表（一）があったら削除
			if (_lightSpots.ContainsKey("OSHIRASE_第四表（一）")) _lightSpots.Remove("OSHIRASE_第四表（一）");
			// Any earlier combined spotlight was removed just above, so each call rebuilds it from
			// the current flags under the same key.
			var spotlight = new Spotlight("OSHIRASE_第四表（一）", Paper);

			if (paramerter.Substring(0, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(59.4, 173.32, 677.68, 48.08));
				spotlight.AddDynamicHighlight(inputView.checkBox_A_経常所得.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_A_経常所得, inputView.checkBox_A_経常所得 });
			}

			if (paramerter.Substring(1, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(273.16, 523.92, 101.2, 48.56));
				spotlight.AddDynamicHighlight(inputView.checkBox_E_株式等の譲渡_未公開分_A収入金額.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_E_株式等の譲渡_未公開分_A収入金額, inputView.checkBox_E_株式等の譲渡_未公開分_A収入金額 });
			}

			if (paramerter.Substring(2, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(599.08, 523.92, 138, 48.56));
				spotlight.AddDynamicHighlight(inputView.checkBox_E_株式等の譲渡_未公開分_E損失額又は所得金額.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_E_株式等の譲渡_未公開分_E損失額又は所得金額, inputView.checkBox_E_株式等の譲渡_未公開分_E損失額又は所得金額 });
			}

			if (paramerter.Substring(3, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(273.16, 555.12, 101.2, 48.56));
				spotlight.AddDynamicHighlight(inputView.checkBox_E_株式等の譲渡_上場分_A収入金額.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_E_株式等の譲渡_上場分_A収入金額, inputView.checkBox_E_株式等の譲渡_上場分_A収入金額 });
			}

			if (paramerter.Substring(4, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(599.08, 555.12, 138, 48.56));
				spotlight.AddDynamicHighlight(inputView.checkBox_E_株式等の譲渡_上場分_E損失額又は所得金額.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_E_株式等の譲渡_上場分_E損失額又は所得金額, inputView.checkBox_E_株式等の譲渡_上場分_E損失額又は所得金額 });
			}

			// Position 5 reuses the three rectangles and control groups of the separate
			// short-term, long-term and special-deduction spotlights made in InitializeLightspots.
			if (paramerter.Substring(5, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(114.76, 242.44, 622.32, 48.56));
				spotlight.AddHighlight(new Rect(114.76, 304.84, 622.32, 48.56));
				spotlight.AddHighlight(new Rect(143.24, 649.64, 207.76, 47.6));
				spotlight.HighlightedControls.AddRange(inputView.譲渡_短期_分離.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(inputView.譲渡_長期_分離.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(inputView.分離課税の譲渡所得の特別控除額の合計額.GetShotokuInputControls(true));
			}

			if (paramerter.Substring(6, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(77.64, 585.32, 659.44, 48.4));
				spotlight.HighlightedControls.AddRange(inputView.上場株式等の配当.GetShotokuInputControls(true));
			}

			if (paramerter.Substring(7, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(333.64, 649.64, 208.24, 47.6));
				spotlight.AddDynamicHighlight(inputView.checkBox_上場株式等_源泉徴収税額の合計額.GetShotokuInputControls(true));
				spotlight.HighlightedControls.AddRange(new FrameworkElement[] { inputView.numBox_上場株式等_源泉徴収税額の合計額, inputView.checkBox_上場株式等_源泉徴収税額の合計額 });
			}

			if (paramerter.Substring(8, 1) == "1")
			{
				spotlight.AddHighlight(new Rect(77.64, 617.36, 659.44, 48.24));
				spotlight.HighlightedControls.AddRange(inputView.先物取引.GetShotokuInputControls(true));
			}

			// Added even when none of positions 0 to 8 is '1'; for example, "0000000001" passes
			// the check above and yields a spotlight with no highlights.
			_lightSpots.Add(spotlight.Name, spotlight);
		}

		/// <summary>
		/// ライトボックスレイヤーを取得するプロパティ
		/// </summary>
		public override LightboxLayer LightBoxLayer
		{
			get
			{
				return this.lightbox;
			}
		}

		public override int OpeLogId
		{
			get
			{
				// Maps the current print format to its operation-log id; any other format yields
				// 0.
				switch (PrintFormat)
				{
					case "A4/縦/カラー":
						return 800090102;
					case "A4/縦/モノクロプリンター用":
						return 800090103;
					case "A4/縦/OCR用":
						return 800090104;
					default:
						return 0;
				}
			}
		}

		protected override void OnPrintFormatChanged(string format)
		{
			// Color shows the form and OCR layers; monochrome swaps in the monochrome form and
			// hides OCR; the OCR format hides all three, leaving staticView. Unknown formats
			// change nothing.
			switch (format)
			{
				case "A4/縦/カラー":
					this.formView.Visibility = Visibility.Visible;
					this.formOCRMonochromeView.Visibility = Visibility.Collapsed;
					this.ocrView.Visibility = Visibility.Visible;
					this.staticView.Visibility = Visibility.Visible;
					break;
				case "A4/縦/モノクロプリンター用":
					this.formView.Visibility = Visibility.Collapsed;
					this.formOCRMonochromeView.Visibility = Visibility.Visible;
					this.ocrView.Visibility = Visibility.Collapsed;
					this.staticView.Visibility = Visibility.Visible;
					break;
				case "A4/縦/OCR用":
					this.formView.Visibility = Visibility.Collapsed;
					this.formOCRMonochromeView.Visibility = Visibility.Collapsed;
					this.ocrView.Visibility = Visibility.Collapsed;
					this.staticView.Visibility = Visibility.Visible;
					break;
			}
		}

		public override System.Collections.Generic.IEnumerable<PrintPage> Contents
		{
			get
			{
				// Always a single page: the same color page view is returned for every format.
				return new PrintPage[] { this.Shinkoku4Page1ViewColor };
			}
		}
	}
}
