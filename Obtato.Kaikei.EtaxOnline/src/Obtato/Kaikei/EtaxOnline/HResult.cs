namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// COM由来のエラー・特殊エラーコードを解釈
    /// </summary>
    static class HResult
    {
        /// <summary>
        /// S_OK
        /// </summary>
        public const int S_OK = 0x00000000;

        /// <summary>
        /// E_NOTIMPL
        /// </summary>
        public const int E_NOTIMPL = unchecked((int)0x80004001);

        /// <summary>
        /// E_NOINTERFACE
        /// </summary>
        public const int E_NOINTERFACE = unchecked((int)0x80004002);

        /// <summary>
        /// E_POINTER
        /// </summary>
        public const int E_POINTER = unchecked((int)0x80004003);

        /// <summary>
        /// E_ABORT
        /// </summary>
        public const int E_ABORT = unchecked((int)0x80004004);

        /// <summary>
        /// E_FAIL
        /// </summary>
        public const int E_FAIL = unchecked((int)0x80004005);

        /// <summary>
        /// E_UNEXPECTED
        /// </summary>
        public const int E_UNEXPECTED = unchecked((int)0x8000FFFF);

        /// <summary>
        /// E_ACCESSDENIED
        /// </summary>
        public const int E_ACCESSDENIED = unchecked((int)0x80070005);

        /// <summary>
        /// E_HANDLE
        /// </summary>
        public const int E_HANDLE = unchecked((int)0x80070006);

        /// <summary>
        /// E_OUTOFMEMORY
        /// </summary>
        public const int E_OUTOFMEMORY = unchecked((int)0x8007000E);

        /// <summary>
        /// E_INVALIDARG
        /// </summary>
        public const int E_INVALIDARG = unchecked((int)0x80070057);
    }
}
