/*
 * Presenter for page 4. It forwards screen zoom events to the page and opens the account settings
 * board in a way that depends on the business type reported by KessanshoAdapterContainer. It takes
 * the statement data from the view presenter when it is constructed.
 */
using System;
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Settei;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.OCR;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Models.Settei;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Page4
{
	public class B_FudosanPage4Presenter : PagePresenter, IB_FudosanPage4Presenter
	{
		/// <summary>
		/// This hides the base Page with the page 4 interface. The page sets it in its constructor,
		/// and zoom handling relies on it.
		/// </summary>
		public new IB_FudosanPage4 Page { get; set; }

		public 青色申告決算書_不動産所得用 BindData { get; set; }

		public B_FudosanPage4Presenter(IUnityContainer container,
			IEventAggregator eventAggregator,
			IB_FudosanViewPresenter viewPresenter)
			: base(container, eventAggregator)
		{
			_eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, ThreadOption.UIThread, true);
			// This is read once at construction, so it holds whatever object the view presenter
			// exposed at that time.
			BindData = viewPresenter.BindData;
		}

		/// <summary>
		/// ズーム処理を行います。
		/// </summary>
		/// <param name="palam">ズーム率</param>
		private void ZoomEventHandler(ZoomEventPalam palam)
		{
			// Print zoom is ignored, and only screen zoom rescales the page.
			if (palam.IsPrint == false)
			{
				Page.Zoom(palam.Value);
			}
		}

		/// <summary>
		/// 科目等設定画面を表示します。
		/// </summary>
		/// <param name="paper">背景に表示する用紙となるビュー</param>
		/// <param name="element">背景に表示する箇所。設定画面は、この要素の位置にスライディングされます。</param>
		/// <param name="sender">「科目等設定画面を表示する」ための要素を設定</param>
		public override void ShowKamokuSetteiBoard(System.Windows.FrameworkElement paper, System.Windows.FrameworkElement element, System.Windows.FrameworkElement sender)
		{
			var adp = _container.Resolve<KessanshoAdapterContainer>();

			//不動産
			if (adp.JigyoshoAdp.IsFudosan)
			{
				base.ShowKamokuSetteiBoard(paper, element, sender);
			}
			else if (adp.JigyoshoAdp.IsFudosanKengyo)
			{
				// The board slides in at the element's position relative to the paper, offset by
				// (-10, -10). With no element, it slides in at (0, 0).
				Point location = null == element ? new Point(0, 0) : element.TransformToVisual(paper).Transform(new Point(-10, -10));
				// The trigger stays disabled until the board is disposed. Then it is re-enabled
				// and focus returns to the element.
				sender.IsEnabled = false;
				Action dispose = () => { sender.IsEnabled = true; element?.Focus(); };
				Func<SurfaceDesign> initializer = () =>
				{
					IKamokuSetteiPresenter presenter = _container.Resolve<IKamokuSetteiPresenter>();
					// The settings presenter loads using the element's Tag string before the view
					// is initialised with it.
					presenter.LoadDataSub((string)element?.Tag);

					IKamokuSetteiView view = presenter.View;
					view.Initialize(presenter);
					return new SurfaceDesign(view as FrameworkElement) { BackwardSource = paper, BackwardLocation = location };
				};
				base.ShowBoard(initializer, dispose);
			}
		}
	}
}
