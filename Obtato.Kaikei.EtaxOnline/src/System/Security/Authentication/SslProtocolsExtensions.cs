namespace System.Security.Authentication
{
    /// <summary>
    /// .NET Framework 4.0 対応 拡張メソッド (TLS のプロトコル)
    /// </summary>
    static class SslProtocolsExtensions
    {
        /// <summary>
        /// TLS1.2
        /// </summary>
        public const SslProtocols Tls12 = SslProtocols.Tls12;
	

    	/// <summary>
    	/// TLS1.1
    	/// </summary>
        public const SslProtocols Tls11 = SslProtocols.Tls11;
    }
}
