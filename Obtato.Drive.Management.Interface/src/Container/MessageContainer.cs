using System.ServiceModel;

namespace Obtato.Drive.Management.Interface.Container
{
    /// <summary>
    /// Headers only, no body; the whole request or reply travels as the Parameter string.
    /// </summary>
    [MessageContract]
    public class MessageContainer
    {
        /// <summary>
        /// 見出し：シリアライズしたDTO
        /// </summary>
        [MessageHeader]
        public string Parameter { get; set; }
    }
}
