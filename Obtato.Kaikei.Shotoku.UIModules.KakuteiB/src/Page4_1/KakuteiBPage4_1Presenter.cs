/*
 * Presenter for the first page of form four. It takes the 申告書B data from the view presenter and
 * relays zoom events on the UI thread to the page, which sets itself as Page in its constructor.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;
using Microsoft.Practices.Unity;
using System;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.Page4_1
{
	/// <summary>
	/// KakuteiBPage4_1Presenter
	/// </summary>
	public class KakuteiBPage4_1Presenter : PagePresenter, IKakuteiBPage4_1Presenter
	{
		public IKakuteiBPage4_1 Page { get; set; }

		public 申告書B BindData { get; set; }

		public KakuteiBPage4_1Presenter(IUnityContainer container, IEventAggregator eventAggregator, IKakuteiBViewPresenter viewPresenter) : base(container, eventAggregator)
		{
			this._eventAggregator.GetEvent<ZoomEvent>().Subscribe(
				this.ZoomEventHandler, ThreadOption.UIThread, true);

			// Only side-view events whose first parameter names this page's view reach the
			// handler.
			this._eventAggregator.GetEvent<SideViewEvent>().Subscribe(
				this.SideViewEventHandler, ThreadOption.UIThread, true, p => p.Parameter[0] == "Shinkoku4Page1View");

			this.BindData = viewPresenter.BindData;
		}

		private void ZoomEventHandler(ZoomEventPalam palam)
		{
			// Zooms published for printing are ignored, so they do not rescale the on-screen form.
			if (!palam.IsPrint)
			{
				this.Page.Zoom(palam.Value);
			}
		}

		private void SideViewEventHandler(SideViewEventArgs e)
		{
		}
	}
}
