namespace System.Net
{
    /// <summary>
    /// .NET Framework 4.0 対応 拡張メソッド (TLSプロトコルのバイット演算)
    /// </summary>
    static class SecurityProtocolTypeExtensions
    {
        /// <summary>
        /// TLS1.2
        /// </summary>
        public const SecurityProtocolType Tls12 = SecurityProtocolType.Tls12;


        /// <summary>
        /// TLS1.1
        /// </summary>
        public const SecurityProtocolType Tls11 = SecurityProtocolType.Tls11;


        /// <summary>
        /// システムの既定値
        /// </summary>
        public const SecurityProtocolType SystemDefault = SecurityProtocolType.SystemDefault;
    }
}
