/*
 * Holds a WCF client channel for TIService, starting with a TNullService placeholder so Channel is
 * never null. Initialize swaps in a real channel built from the configured endpoint name, and
 * Terminate closes it and restores the placeholder.
 */
using System.ServiceModel;

namespace Obtato.Kyuyo.Common {
	public abstract class ChannelController<TIService,TNullService> where TNullService : TIService , new() {
		private TIService _serviceChannel;
		protected abstract string ClientEndpointName {
			get;
		}

		public virtual TIService Channel {
			get {
				return this._serviceChannel;
			}
		}

		public ChannelController() {
			this._serviceChannel = new TNullService();
		}

		public virtual void Initialize() {
			ChannelFactory<TIService> svrCf = new ChannelFactory<TIService>(ClientEndpointName);
			this._serviceChannel = svrCf.CreateChannel();
		}

		public virtual void Terminate() {
			// A placeholder means no real channel is open, so there is nothing to close.
			if( _serviceChannel is TNullService) {
				return;
			}
			((IClientChannel)this._serviceChannel).Close();
			this._serviceChannel = new TNullService();
		}
	}
}
