/*
 * Exposes the TLS 1.2, TLS 1.1 and system-default SecurityProtocolType values as constants of one
 * static class.
 */
namespace System.Net {
	public static class SecurityProtocolTypeExtensions {
		public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;
		public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;
		public const SecurityProtocolType SystemDefault = SecurityProtocolType.SystemDefault;
	}
}
