/*
 * Holds one WCF channel over a named-pipe binding to a fixed endpoint URL, created on first access
 * to Channel. Close and Abort discard both the channel and the binding, so the next Channel access
 * rebuilds them.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;

using Obtato.Kaikei.Shotoku.Contract;

namespace Obtato.Kaikei.Shotoku.ServiceProxy {
	/// <summary>
	/// ServiceProxy
	/// </summary>
	/// <typeparam name="TChannel"></typeparam>
	public class ServiceProxy<TChannel> : IServiceProxy<TChannel> where TChannel :
		class {

		private TChannel channel;
		private string endPointUrl;

		private Binding _binding;

		public ServiceProxy(string endPointUrl) {
			this.endPointUrl = endPointUrl;
		}
		private Binding binding {
			get {
				if (_binding == null) {
					_binding = Contract.ServiceContract.BindingHelper.GetNetNamedPipeBinding();
				}
				return _binding;
			}
			set {
				_binding = value;
			}
		}

		/// <summary>
		/// Channel
		/// </summary>
		public TChannel Channel {
			get {
				if (this.channel == null) {
					// ChannelFactory channels also implement IClientChannel, which Close and Abort
					// cast to.
					this.channel = ChannelFactory<TChannel>.CreateChannel(binding, new EndpointAddress(endPointUrl));
				}
				return this.channel;
			}
		}

		/// <summary>
		/// Close
		/// </summary>
		public void Close() {
			if (this.channel != null) {
				try {
					(this.channel as IClientChannel).Close();
				} catch (CommunicationObjectFaultedException) {
					(this.channel as IClientChannel).Abort();
				} catch (CommunicationException ce) {
					(this.channel as IClientChannel).Abort();
					PipeException pe = ce.GetException<PipeException>();
					// The error is rethrown unless it wraps a PipeException with code 232, the
					// value the validator calls PipeClosed; in that case the channel is still
					// cleared.
					if (pe == null || pe.ErrorCode != 232) {
						throw;
					}
				}
				this.channel = null;
			}
			binding = null;
		}

		/// <summary>
		/// Abort
		/// </summary>
		public void Abort() {
			if (this.channel != null) {
				try {
					(this.channel as IClientChannel).Abort();
				} catch (Exception) {
				}
				// Exceptions from Abort are swallowed, so the reference is always cleared here.
				this.channel = null;
			}
			binding = null;
		}
	}
}
