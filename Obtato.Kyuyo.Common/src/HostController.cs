/*
 * Hosts a TIService instance in a WCF ServiceHost. StartHosting opens a host for the stored
 * _service object and EndHosting closes it, after which a later StartHosting opens a fresh one.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;

namespace Obtato.Kyuyo.Common {
	public class HostController<TIService> {
		protected ServiceHost _serviceHost;
		protected TIService _service;
		
		public HostController() {
			
		}

		public HostController(TIService service) {
			this._service = service;
		}

		public virtual void StartHosting() {
			Type calledType = typeof(TIService);

			Logger.Instance.Debug("[" + calledType.Name + "][start]");

			// ServiceHost captures the current synchronization context when opened, so installing
			// a Windows Forms one here makes service calls run through this thread's message loop.
			if(SynchronizationContext.Current == null) {
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				Logger.Instance.Debug("[" + calledType.Name + "][SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());]");
			}
			// Only a missing host or one never opened is replaced; an already open host is left as
			// is.
			if (_serviceHost == null ||
				_serviceHost.State == CommunicationState.Created) {
				_serviceHost = new ServiceHost(_service);
				Type typeContext = SynchronizationContext.Current.GetType();
				Logger.Instance.Debug("開始するホストの同期コンテキスト：" + typeContext.ToString());
				_serviceHost.Open();
				Logger.Instance.Debug("[" + calledType.Name + "][サービスを生成してオープン]");
			}

			Logger.Instance.Debug("[" + calledType.Name + "][end]");
		}

		public virtual void EndHosting() {
			if( _serviceHost != null && _serviceHost.State == CommunicationState.Opened) {
				_serviceHost.Close();
				_serviceHost = null;
			}
		}
	}
}
