using System;

using Obtato.Kaikei.Shotoku.ServiceContract;
using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models {
	public class HelpProxy : ProxyBase<IHelpService>, IHelpProxy {

		/// <summary>
		/// Disposeしてるかどうか
		/// </summary>
		private bool disposed;

		/// <summary>
		/// HelpProxy
		/// </summary>
		public HelpProxy()
				: base(ServiceEndpoint.HelpService) {
			// 何もしない
		}

		~HelpProxy() {
			Dispose(false);
		}

		/// <summary>
		/// ShowHelpByUrl
		/// </summary>
		public void ShowHelpByUrl(IntPtr hwnd, string url) {
			// Goes through CallService, so the screen is blocked during the call and a failure
			// replaces the channel before rethrowing.
			this.CallService(Channel => Channel.ShowHelpByUrl(hwnd, url));
		}

		/// <summary>
		/// ShowHelpById
		/// </summary>
		public void ShowHelpById(IntPtr hwnd, uint helpId) {
			this.CallService(Channel => Channel.ShowHelpById(hwnd, helpId));
		}

		/// <summary>
		/// Dispose
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing) {
			// Dispose処理済なら何もしない
			if (disposed) {
				// This Dispose only sets the flag; the channel is closed through Close, which
				// HelpModel calls.
				return;
			}
			// Dispose済フラグ
			disposed = true;
		}
	}
}
