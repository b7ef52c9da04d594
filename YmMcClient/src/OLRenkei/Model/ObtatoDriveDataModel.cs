using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obtato.MessageCenter.Client.OLRenkei.Model
{
    /// <summary>
    /// 連携データ (事業所データ) 1 件の更新情報。一覧の API (ObtatoDriveApi.GetDataList) の body_info の要素です。
    /// 状態: CommonState 0 未連携、ProcessingState 0 未使用 / 1 監査中 / 2 編集中。
    /// </summary>
    [DataContract]
    public class ObtatoDriveDataModel
    {
        [DataMember(Name = "business_group_id")] public string BusinessGroupId { get; set; }
        [DataMember(Name = "business_group_name")] public string BusinessGroupName { get; set; }
        [DataMember(Name = "kind")] public int Kind { get; set; }
        [DataMember(Name = "file_id")] public string FileId { get; set; }
        [DataMember(Name = "file_name")] public string FileName { get; set; }
        [DataMember(Name = "location")] public string Location { get; set; }
        [DataMember(Name = "common_state")] public byte CommonState { get; set; }
        [DataMember(Name = "processing_state")] public byte ProcessingState { get; set; }
        [DataMember(Name = "exclusive_date_time")] public DateTime? ExclusiveDateTime { get; set; }
        [DataMember(Name = "exclusive_user_id")] public string ExclusiveUserId { get; set; }
        [DataMember(Name = "exclusive_user_obtato_id")] public string ExclusiveUserObtatoId { get; set; }
        [DataMember(Name = "exclusive_user_bns_grp_id")] public string ExclusiveUserBnsGrpId { get; set; }
        [DataMember(Name = "exclusive_user_bns_grp_name")] public string ExclusiveUserBnsGrpName { get; set; }
        [DataMember(Name = "exclusive_user_bns_grp_name_kana")] public string ExclusiveUserBnsGrpNameKana { get; set; }
        [DataMember(Name = "exclusive_user_last_name")] public string ExclusiveUserLastName { get; set; }
        [DataMember(Name = "exclusive_user_first_name")] public string ExclusiveUserFirstName { get; set; }
        [DataMember(Name = "exclusive_user_last_name_kana")] public string ExclusiveUserLastNameKana { get; set; }
        [DataMember(Name = "exclusive_user_first_name_kana")] public string ExclusiveUserFirstNameKana { get; set; }
        [DataMember(Name = "exclusive_user_nickname")] public string ExclusiveUserNickname { get; set; }
        [DataMember(Name = "commit_date_time")] public DateTime? CommitDateTime { get; set; }
        [DataMember(Name = "commit_user_id")] public string CommitUserId { get; set; }
        [DataMember(Name = "commit_user_obtato_id")] public string CommitUserObtatoId { get; set; }
        [DataMember(Name = "commit_user_bns_grp_id")] public string CommitUserBnsGrpId { get; set; }
        [DataMember(Name = "commit_user_bns_grp_name")] public string CommitUserBnsGrpName { get; set; }
        [DataMember(Name = "commit_user_bns_grp_name_kana")] public string CommitUserBnsGrpNameKana { get; set; }
        [DataMember(Name = "commit_user_last_name")] public string CommitUserLastName { get; set; }
        [DataMember(Name = "commit_user_first_name")] public string CommitUserFirstName { get; set; }
        [DataMember(Name = "commit_user_last_name_kana")] public string CommitUserLastNameKana { get; set; }
        [DataMember(Name = "commit_user_first_name_kana")] public string CommitUserFirstNameKana { get; set; }
        [DataMember(Name = "commit_user_nickname")] public string CommitUserNickname { get; set; }
    }

    /// <summary>
    /// 連携データごとの、この PC での作業の記録 (アップロード待ち、専有したときの生成日時)。
    /// </summary>
    [DataContract(Namespace = "")]
    public class ConfigFileData
    {
        /// <summary>アップロードを待っている作業 (無ければ null)</summary>
        [DataMember(Order = 0)]
        public UploadRequestInfo UploadRequest { get; set; }

        /// <summary>この PC で専有したときの情報</summary>
        [DataMember(Order = 1)]
        public ExclusiveInfoData ExclusiveInfo { get; set; }

        [DataContract(Namespace = "")]
        public class UploadRequestInfo
        {
            [DataMember]
            public DateTime RequestDateTime { get; set; }
        }

        [DataContract(Namespace = "")]
        public class ExclusiveInfoData
        {
            /// <summary>専有 (監査・編集の開始) のときサーバから受け取った生成日時</summary>
            [DataMember]
            public DateTime? GenerationDateTime { get; set; }
        }
    }

    /// <summary>
    /// 連携データの作業記録の置き場所: %APPDATA%\Obtato\MessageCenter\OLRenkei\(利用者フォルダ)\(ファイルID).xml
    /// </summary>
    public static class ConfigFileInfo
    {
        public static string RootFolder { get; set; } = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Obtato", "MessageCenter", "OLRenkei");

        /// <summary>記録を読みます。無い・読めないときは null です。</summary>
        public static ConfigFileData GetData(string userFolder, string fileId)
        {
            var path = Path.Combine(RootFolder, userFolder ?? string.Empty, (fileId ?? string.Empty) + ".xml");
            if (!File.Exists(path))
            {
                return null;
            }
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    var data = (ConfigFileData)new DataContractSerializer(typeof(ConfigFileData)).ReadObject(stream);
                    if (data != null && data.ExclusiveInfo == null)
                    {
                        data.ExclusiveInfo = new ConfigFileData.ExclusiveInfoData();
                    }
                    return data;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
