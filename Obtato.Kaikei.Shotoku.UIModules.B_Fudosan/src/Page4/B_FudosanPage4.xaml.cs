/*
 * Code-behind for page 4 of the real-estate statement. It connects its presenter to the static and
 * input views, sets up a masking lightbox over the input controls, and switches form layers by
 * print format. The spotlight list is built lazily by InitializeLightspots, which is stored in the
 * _initializeLightspots delegate, and is shared through the container under the name
 * B_FudosanPage4. Hiding the page turns the lightbox off. The print format chooses which layers
 * are visible and which log id is reported.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.WPF.Control;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.LightboxLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.OCR;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.Properties;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public partial class B_FudosanPage4 :
		PageView, IB_FudosanPage4
	{
		private B_FudosanPage4Presenter _presenter;

		public B_FudosanPage4(B_FudosanPage4Presenter presenter,
			IEventAggregator ea)
			: base(ea, "B_Fudosan")
		{
			InitializeComponent();
			// The page is its own data context, so XAML bindings resolve against its members.
			DataContext = this;

			_presenter = presenter;
			// The presenter gets a back-reference so that zoom events can reach Zoom.
			_presenter.Page = this;
			staticView.BindData(_presenter);

			inputView.BindData(_presenter);
			inputView.Page = this;

			_initializeLightspots = InitializeLightspots;

			// The input view's controls are registered with a masking agent, which the lightbox
			// uses together with the page's spotlight list.
			MaskingAgent ma = new MaskingAgent();
			ma.RegisterItems(Utility.GetShotokuInputControls(inputView, true));
			lightbox.Initialize(ma);
			lightbox.LinkSpotlightList(LightSpots.Values);
			// Leaving the screen turns off any active spotlight, so it is not still lit when the
			// page is shown again.
			this.IsVisibleChanged += (sender, e) =>
			{
				if (!(bool)e.NewValue)
				{
					this.LightBoxLayer.Lightoff();
				}
			};
		}

		/// <summary>
		/// ズームを調整
		/// </summary>
		public void Zoom(double value)
		{
			// The value is a percentage, so 150 gives a 1.5 scale on both axes. Because it is a
			// layout transform, it changes layout and not only rendering.
			this.KessanshoPage4.LayoutTransform = new ScaleTransform(value / 100d, value / 100d);
		}

		public Window GetWindow()
		{
			return this.GetParentWindow();
		}

		public override void SetDefaultVisibility()
		{
			// These are the same layers that the colour print format shows.
			this.ocrView.Visibility = System.Windows.Visibility.Visible;
			this.formColorView.Visibility = System.Windows.Visibility.Visible;
			this.formMonoView.Visibility = System.Windows.Visibility.Hidden;
		}

		/// <summary>
		/// 当該ページ/フィールドにおけるライトスポットのリストを初期化します。
		/// </summary>
		private void InitializeLightspots()
		{
			// The delegate is replaced with a no-op first, so the list is built only once even if
			// this is called again.
			_initializeLightspots = () => { };
			// The shared named list is resolved and the balance-sheet spotlight is added. The list
			// is then registered back under the same name, so later resolves return this instance.
			_lightSpots = _presenter.Container.Resolve<NaviSpotlist>("B_FudosanPage4");

			//貸借対照表
			Spotlight s = new Spotlight("OSHIRASE_4ページ：貸借対照表", this.KessanshoPage4);
			// The highlight area starts at (50, 350) and is 364 wide and 152 high.
			s.AddHighlight(new Rect(50, 350, 364, 152));
			s.HighlightedControls.AddRange(Utility.GetShotokuInputControls(this.inputView.固定資産, true));
			_lightSpots.Add(s.Name, s);
			_presenter.Container.RegisterInstance("B_FudosanPage4", _lightSpots);
		}

		public override LightboxLayer LightBoxLayer
		{
			get { return this.lightbox; }
		}

		/// <summary>
		/// PreviewForPrint の出力形式が変更されたときに呼ばれます。
		/// </summary>
		protected override void OnPrintFormatChanged(string format)
		{
			base.OnPrintFormatChanged(format);
			// For colour, the OCR and colour layers are shown. For the mono printer, OCR is hidden
			// and the mono layer is added. Both OCR formats hide all three layers, and any other
			// value leaves visibility unchanged.
			switch (format)
			{
				case "A4/横/カラー":
					this.ocrView.Visibility = System.Windows.Visibility.Visible;
					this.formColorView.Visibility = System.Windows.Visibility.Visible;
					this.formMonoView.Visibility = System.Windows.Visibility.Hidden;
					break;
				case "A4/横/モノクロプリンター用":
					this.ocrView.Visibility = System.Windows.Visibility.Hidden;
					this.formColorView.Visibility = System.Windows.Visibility.Visible;
					this.formMonoView.Visibility = System.Windows.Visibility.Visible;
					break;
				case "A4/横/OCR用(表題の年分印刷なし)":
				case "A4/横/OCR用(表題の年分印刷あり)":
					this.ocrView.Visibility = System.Windows.Visibility.Hidden;
					this.formColorView.Visibility = System.Windows.Visibility.Hidden;
					this.formMonoView.Visibility = System.Windows.Visibility.Hidden;
					break;
				default:
					break;
			}
		}

		public override int OpeLogId
		{
			get
			{
				// Each known print format maps to its own fixed id, and unknown formats give 0.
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

		public override IEnumerable<PrintPage> Contents
		{
			get
			{
				// Only the colour print page is returned, whatever the print format.
				return new[] { B_FudosanPage4Color };
			}
		}
	}
}
