namespace Obtato.Kaikei.Shotoku.ServiceProxy {
	/// <summary>
	/// A client channel to one service endpoint, opened on first use.
	/// </summary>
	/// <typeparam name="TChannel">service contract</typeparam>
	public interface IServiceProxy<TChannel> where TChannel : class {
		TChannel Channel { get; }

		void Close();

		void Abort();
	}

	/// <summary>
	/// A proxy that owns a client channel.
	/// </summary>
	public interface IProxyBase {
		void Close();
	}
}
