using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// スマートシェアセットのレスポンスDTOクラス
    /// </summary>
    [DataContract()]
    public class SmartShareSetResponseDto
    {
        /// <summary>
        /// エラー有りかどうか
        /// </summary>
        [DataMember(Name = "has_error", Order = 0)]
        public bool HasError { get; set; }

        /// <summary>
        /// エラーコード
        /// </summary>
        [DataMember(Name = "error_code", Order = 1)]
        public string ErrorCode { get; set; }

        /// <summary>
        /// エラー詳細
        /// </summary>
        [DataMember(Name = "error_detail", Order = 2)]
        public string ErrorDetail { get; set; }

        /// <summary>
        /// 戻り値
        /// </summary>
        [DataMember(Name = "result", Order = 3)]
        public SmartShareSetResult Result { get; set; }
    }

    /// <summary>
    /// 戻り値のクラス
    /// </summary>
    [DataContract()]
    public class SmartShareSetResult
    {
        /// <summary>
        /// 短い処理名
        /// </summary>
        [DataMember(Name = "pre_requisite_work_type", Order = 0)]
        public int PreRequisiteWorkType { get; set; }
    }
}
