/*
 * Every caller gets one shared ObtatoDriveServiceProxy, whatever proxy type or customer number it
 * passes. The proxy is created on first access through the Proxy property. Later reads call
 * ReCreate when it is not clear. Disposing the manager disposes it.
 */
using System;
using System.Collections.Generic;
using Torrera.Transfer.Core;

namespace Obtato.Drive.Client.Model.Presentation
{
	public class ProxyManager : IDisposable
	{
		private ObtatoDriveServiceProxy proxy = null;

		#region IDisposable Support
		private bool disposedValue = false; // 重複する呼び出しを検出するには

		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					proxy?.Dispose();
				}

				disposedValue = true;
			}
		}

		#endregion
		public IServiceBase GenerateProxy(ProxyType proxyType, string customerNo = null)
		{
			return Proxy;
		}

		public void RemoveProxy(ProxyType proxyType, string customerNo = null)
		{
			// Reads the field directly rather than the getter, so nothing is created or recreated
			// before disposal.
			DestroyProxy(proxy);
		}

		public IServiceBase GetProxy(ProxyType proxyType, string customerNo = null)
		{
			return Proxy;
		}

		public void Clear()
		{
			// Going through the getter means a proxy is created, or recreated if not clear, before
			// it is disposed.
			DestroyProxy(Proxy);
		}

		public List<IServiceBase> GetAllProxy()
		{
			return new List<IServiceBase>() { Proxy };
		}

		private void DestroyProxy(IServiceBase proxy)
		{
			proxy?.Dispose();
		}

		/// <summary>
		/// Lazily constructs the proxy; on later reads it calls ReCreate whenever IsClear is false
		/// before returning it.
		/// </summary>
		private IServiceBase Proxy
		{
			get
			{
				if (proxy == null)
				{
					proxy = new ObtatoDriveServiceProxy();
				}
				else if (!proxy.IsClear)
				{
					proxy.ReCreate();
				}
				return proxy;
			}
		}

		public void Dispose()
		{
			// このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
			Dispose(true);
			GC.SuppressFinalize(this);
		}

	}
}
