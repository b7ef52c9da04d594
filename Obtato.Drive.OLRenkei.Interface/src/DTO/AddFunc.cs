using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// 機能追加
    /// </summary>
    [DataContract(Namespace = "", Name = "add_func")]
    public class AddFunc
    {
        /// <summary>
        /// 機能追加コード
        /// </summary>
        [DataMember(Name = "add_func_code", Order = 0)]
        public string AddFuncCode { get; set; }

        /// <summary>
        /// 回数
        /// </summary>
        [DataMember(Name = "limit_count", Order = 1)]      
        public int? LimitCount { get; set; }

        /// <summary>
        /// ワンオーエヌ従量フラグ
        /// </summary>
        [DataMember(Name = "pay_per_use_flag", Order = 2)]
        public string PayPerUseFlag { get; set; }
    }
}
