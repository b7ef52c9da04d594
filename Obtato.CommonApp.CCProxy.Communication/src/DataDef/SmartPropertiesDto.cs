using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑アップロード要求に含まれるスマート側の設定です。
    /// </summary>
    [DataContract(Namespace = "")]
    public class SmartPropertiesDto
    {
    }
}
