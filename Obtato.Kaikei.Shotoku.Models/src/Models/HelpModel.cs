using System;

using Obtato.Kaikei.Shotoku.ServiceProxy;

namespace Obtato.Kaikei.Shotoku.Models {
	/// <summary>
	/// Owns one HelpProxy for its lifetime and closes it on Dispose.
	/// </summary>
	public class HelpModel : IDisposable {

		/// <summary>
		/// HelpProxy
		/// </summary>
		private IHelpProxy proxy;

		/// <summary>
		/// Disposeしてるかどうか
		/// </summary>
		private bool disposed;

		public HelpModel() {
			proxy = new HelpProxy();
		}

		~HelpModel() {
			Dispose(false);
		}

		/// <summary>
		/// ヘルプを呼び出す
		/// </summary>
		/// <param name="hwnd"></param>
		/// <param name="url"></param>
		public void ShowHelpByUrl(IntPtr hwnd, string url) {
			proxy.ShowHelpByUrl(hwnd, url);
		}

		/// <summary>
		/// ヘルプを呼び出す
		/// </summary>
		/// <param name="hwnd"></param>
		/// <param name="helpId"></param>
		public void ShowHelpById(IntPtr hwnd, uint helpId) {
			proxy.ShowHelpById(hwnd, helpId);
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
				return;
			}
			// Only an explicit Dispose closes the proxy; the finalizer path leaves managed objects
			// alone, since they may already be finalized.
			if (disposing) {
				if (proxy != null) {
					proxy.Close();
					proxy = null;
				}
			}
			// Dispose済フラグ
			disposed = true;
		}
	}
}
