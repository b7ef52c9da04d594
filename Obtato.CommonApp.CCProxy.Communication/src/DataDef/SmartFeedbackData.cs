using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 仕訳学習結果のアップロード待ち一覧(SmartFeedback.xml)です。
    /// </summary>
    [DataContract(Namespace = "", Name = "SmartFeedbackData")]
    public class SmartFeedbackData
    {
        [DataMember(Order = 0)]
        public UItem UploadItem { get; set; } = new UItem();
    }

    /// <summary>
    /// アップロード待ちの要求の一覧です。
    /// </summary>
    [CollectionDataContract(Namespace = "", Name = "UploadItem", ItemName = "UploadData")]
    public class UItem : List<UploadData>
    {
    }

    /// <summary>
    /// アップロード待ちの要求1件です。
    /// </summary>
    [DataContract(Namespace = "", Name = "UploadData")]
    public class UploadData
    {
        [DataMember(Order = 0)]
        public string UserId { get; set; }

        [DataMember(Order = 1)]
        public Guid JigyoshoToken { get; set; }

        [DataMember(Order = 2)]
        public string JsonDataPath { get; set; }

        [DataMember(Order = 3)]
        public string FeedbackPath { get; set; }

        [DataMember(Order = 4)]
        public bool FeedbackUploadFlg { get; set; }

        [DataMember(Order = 5)]
        public string RulePath { get; set; }

        [DataMember(Order = 6)]
        public bool RuleUploadFlg { get; set; }

        /// <summary>アップロード要求日時(InvariantCulture)</summary>
        [DataMember(Order = 7)]
        public string Date { get; set; }

        [DataMember(Order = 8)]
        public string KaikeiVersion { get; set; }
    }
}
