using System;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 証憑閲覧要求API(V2) リクエストDTO
    /// </summary>
    [DataContract]
    public class GetEvidenceImageRequest2Dto
    {
        /// <summary>
        /// アクティブ取引ID
        /// </summary>
        [DataMember(Name = "active_torihiki_id", Order = 0)]
        public Guid ActiveTorihikiId { get; set; }

        /// <summary>
        /// 取引ID配列
        /// </summary>
        [DataMember(Name = "torihiki_id_array", Order = 1)]
        public Guid[] TorihikiIdArray { get; set; }

        /// <summary>
        /// 事業者トークン
        /// </summary>
        [DataMember(Name = "jigyousho_token", Order = 2)]
        public Guid JigyoshoToken { get; set; }

        /// <summary>
        /// エラー種別
        /// </summary>
        [DataMember(Name = "error_type", Order = 3)]
        public int ErrorType { get; set; }

        /// <summary>
        /// スマート契約ID
        /// </summary>
        [DataMember(Name = "svc_contract_id", Order = 4)]
        public string SvcContractId { get; set; }

        /// <summary>
        /// 仕訳ID
        /// </summary>
        [DataMember(Name = "kaikei_shiwake_id", Order = 5)]
        public Guid KaikeiShiwakeId { get; set; }

        /// <summary>
        /// 取引配列
        /// </summary>
        [DataMember(Name = "torihiki_list", Order = 6)]
        public TorihikiData[] TorihikiList { get; set; }

        /// <summary>
        /// 会計バージョン
        /// </summary>
        [DataMember(Name = "kaikei_version", Order = 7)]
        public string KaikeiVersion { get; set; }

        /// <summary>
        /// 事業所名
        /// </summary>
        [DataMember(Name = "jigyousho_name", Order = 8)]
        public string JigyoushoName { get; set; }
    }

    /// <summary>
    /// 取引データクラス
    /// </summary>
    [DataContract]
    public class TorihikiData
    {
        /// <summary>
        /// 取引ID
        /// </summary>
        [DataMember(Name = "torihiki_id", Order = 0)]
        public Guid TorihikiId { get; set; }

        /// <summary>
        /// インデックス
        /// </summary>
        [DataMember(Name = "index", Order = 1)]
        public int Index { get; set; }

        /// <summary>
        /// スマート証憑フラグ
        /// </summary>
        [DataMember(Name = "smart_evidence_flg", Order = 2)]
        public int SmartEvidenceFlg { get; set; }
    }
}
