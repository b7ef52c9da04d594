using System.Runtime.Serialization;
using Obtato.CommonApp.CCProxy.Communication.Login.Utility;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ランタイム展開
    /// 実行結果を格納するクラス
    /// 処理結果コードはRuntimeExpandStatusInfoを使う
    /// </summary>
    [DataContract]
    public class RuntimeExpandStatus
    {
        /// <summary>
        /// 実行結果 処理結果コードはRuntimeExpandStatusInfoを使う
        /// </summary>
        [DataMember]
        public RuntimeExpandStatusInfo.ExpandStatus ExpandStatus { get; set; }
    }
}
