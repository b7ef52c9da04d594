/*
 * Page-1 presenter. On construction it takes the view presenter's data object, subscribes to zoom
 * events on the UI thread, and copies the IsFudosanKengyo flag from the adapter container. Screen
 * zooms are forwarded to the page. The 科目設定 board follows the base behaviour for IsFudosan. For
 * IsFudosanKengyo it opens its own board placed near the clicked element.
 */
using System;
using System.Windows;

using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.UIModules.Settei;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View.Page1
{
	// FE_新・不動産所得用に対応
	/// <summary>
	/// 不動産所得用 1ページ目のプレゼンタ
	/// </summary>
	public class W_FudosanPage1Presenter : PagePresenter, IW_FudosanPage1Presenter
	{
		public IW_FudosanPage1 Page
		{
			get;
			set;
		}

		public 収支内訳書_不動産所得用_V4_0 BindData
		{
			get;
			set;
		}

		public W_FudosanPage1Presenter(IUnityContainer container
				, IEventAggregator eventAggregator
				, IW_FudosanViewPresenter viewPresenter)
			: base(container, eventAggregator)
		{
            // FE_新・不動産所得用に対応
                       _eventAggregator.GetEvent<ZoomEvent>().Subscribe(ZoomEventHandler, Microsoft.Practices.Composite.Presentation.Events.ThreadOption.UIThread, true);

            // The subscription above passes true for keeping a strong reference, so the handler
            // stays alive without another reference to this presenter.
            BindData = viewPresenter.BindData;

            // 入力規制を取得するため
            var container_ = _container.Resolve<KessanshoAdapterContainer>();

            // The flag is read once, at construction.
            BindData.IsFudosanKengyo = container_.JigyoshoAdp.IsFudosanKengyo;
		}


        // FE_新・不動産所得用に対応
		private void ZoomEventHandler(ZoomEventPalam palam)
		{
			// Zoom events raised for printing are ignored. Screen zooms forward their percentage
			// to Page, which must already be set.
			if (!palam.IsPrint)
				Page.Zoom(palam.Value);
		}
        // 科目設定ボードを呼び出す
        // FE_新・不動産所得用に対応
		public override void ShowKamokuSetteiBoard(FrameworkElement paper, FrameworkElement element, FrameworkElement sender)
		{
			// 不動産所得の場合は共通設定が使われないため
			// 科目設定画面の処理を一部変更する
			var container = _container.Resolve<KessanshoAdapterContainer>();

			// IsFudosan is checked first, so it wins if both flags are set. If neither flag is
			// set, no board is shown.
			if (container.JigyoshoAdp.IsFudosan)
			{
				base.ShowKamokuSetteiBoard(paper, element, sender);
                return;
			}

			// FE_新・不動産所得用に対応
			if (container.JigyoshoAdp.IsFudosanKengyo)
			{
				// 原点 = スポットライトの位置で配置する
				var location = (element == null)
							 ? new Point(0, 0)
							 : element.TransformToVisual(paper).Transform(new Point(-10, -10));

				// The location maps point (-10, -10) of element into paper's coordinates; for
				// example, an element at (200, 300) gives (190, 290). sender stays disabled, and
				// so cannot be clicked, until closeAction runs.
				sender.IsEnabled = false;
				Action closeAction = () =>
				{
					// With a null element, the ?. operator skips the focus call.
					sender.IsEnabled = true;
					// ウィンドウが開かれた時もしくは閉じられた時にスポットライトを設置した FrameworkElement をFocusする
					element?.Focus();
				};

				// The board is built only when shown; element.Tag must hold the account key as a
				// string, and a null element loads no key.
				Func<SurfaceDesign> windowFactory = () =>
				{
					// A fresh presenter is resolved every time the board is built.
					var presenter = _container.Resolve<IKamokuSetteiPresenter>();
					presenter.LoadDataSub((string)element?.Tag);

					var view = presenter.View;
					view.Initialize(presenter);

					return new SurfaceDesign(view as FrameworkElement)
					{
						BackwardSource = paper,
						BackwardLocation = location,
					};
				};

				ShowBoard(windowFactory, closeAction);
			}
				


		}



	}
}
