namespace Obtato.Kaikei.EtaxOnline.DataType
{
    /// <summary>
    /// Constructors of the boot-parameter result.
    /// </summary>
    public partial class BootParamResult
    {
        /// <summary>
        /// For COM creation and object initializers.
        /// </summary>
        public BootParamResult()
        {
        }

        /// <summary>
        /// For a failure before anything is sent: no session id, no URL, HTTP status 0.
        /// </summary>
        /// <param name="errorCode">The module's error code.</param>
        internal BootParamResult(ErrorCode errorCode)
        {
            Response = new EtaxOnlineResponse { ErrorCode = (int)errorCode };
        }
    }
}
