/*
 * Re-exposes SslProtocols.Tls12 and Tls11 as constants of a static class in
 * System.Security.Authentication.
 */
namespace System.Security.Authentication
{
	/// <summary>
	/// SslProtocolsの拡張
	/// </summary>
	public static class SslProtocolsExtensions
	{
		/// <summary>
		/// .NET3.5ではTLS1.1以下を無効にするデフォルト値を定義していないのでここで定義
		/// </summary>
		public const SslProtocols Tls12 = SslProtocols.Tls12;
		public const SslProtocols Tls11 = SslProtocols.Tls11;
	}
}
