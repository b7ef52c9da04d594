/*
 * Re-exposes the framework's SecurityProtocolType TLS values as constants of a static class placed
 * in the System.Net namespace.
 */
namespace System.Net
{
	/// <summary>
	/// SecurityProtocolTypeの拡張
	/// </summary>
	public static class SecurityProtocolTypeExtensions
	{
		/// <summary>
		/// .NET3.5ではTLS1.1以下を無効にするデフォルト値を定義していないのでここで定義
		/// </summary>
		public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;
		public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;

		//.NET4.0以降でのみ使用することに注意
		public const SecurityProtocolType SystemDefault = SecurityProtocolType.SystemDefault;
	}
}
