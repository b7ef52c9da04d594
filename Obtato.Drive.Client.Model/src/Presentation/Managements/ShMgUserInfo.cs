using System.Collections.ObjectModel;
using System;
using Obtato.Drive.Client.Model.Interfaces;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    /// 会計ファイルホルダー配下ファイル共有アクセス権限登録権限変更機能
    /// [ファイル/グループツリー] の [???グループ] 配下にある各 [???さん/（YDアカウント識別コード）] 部分を担うモデル
    /// </summary>
    public class ShMgUserInfo : ITreeViewItem<ShMgUserInfo>, IEquatable<ShMgUserInfo>
    {
        /// <summary>
        /// ユーザキー
        /// </summary>
        public long UserKey { get; set; }

        /// <summary>
        /// ユーザのYayoi ID
        /// </summary>
        public string ObtatoId { get; set; }

        /// <summary>
        /// アクセス権限登録権限の有無
        /// </summary>
        public bool IsDriveAdmin { get; set; }

        /// <summary>
        /// 業務グループID
        /// </summary>
        public string BusinessGroupId { get; set; }

        /// <summary>
        /// 業務グループ名
        /// </summary>
        public string BusinessGroupName { get; set; }

        /// <summary>
        /// ユーザ氏名あるいはすべて選択を示す名称
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// [???さん] [（YDアカウント識別コード）]
        /// </summary>
        public string DisplayName
        { get { return (this.UserName.Equals("(すべて選択)") ? this.UserName : this.UserName + "さん")
                      + (string.IsNullOrEmpty(this.ObtatoId)             ? string.Empty : "（" + this.ObtatoId + "）"); } }

        /// <summary>
        /// アクセス権限登録権限変更画面の [権限情報欄 ユーザ名] に表示
        /// </summary>
        public string GridLabelName
        { get { return (this.IsOtherBnsGroup ? this.BusinessGroupName : string.Empty) + this.UserName + "さん"; } }

        /// <summary>
        /// ファイルアクセスを許可されたユーザが加入しているBNSのグループに自分が含まれていない場合に立つ
        /// </summary>
        public bool IsOtherBnsGroup { get; }

        /// <summary>
        /// 当行が【??? グループ】ノードならtrue、【??? さん （Obtato ID）】ノードならfalse
        /// </summary>
        public bool IsCategoryItem { get; }

        /// <summary>
        /// 削除されているアカウント
        /// </summary>
        public bool IsRemoved { get; }

        /// <summary>
        /// ファイルアクセスを許可されたユーザをまとめる【??? グループ】ノード配下に並ぶ
        /// 【??? さん （Obtato ID）】ノード
        /// </summary>
        public ObservableCollection<ShMgUserInfo> Children { get; } = new ObservableCollection<ShMgUserInfo>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        /// <param name="bnsGrpName">業務グループ名</param>
        /// <param name="userKey">ユーザキー</param>
        /// <param name="obtatoId">ユーザのYayoi ID</param>
        /// <param name="isOtherBnsGrp">所属先業務グループはファイルアクセスを許可された業務グループか</param>
        /// <param name="isCategory">当行が【??? グループ】ノードならtrue、【??? さん （Obtato ID）】ノードならfalse</param>
        /// <param name="isRemoved">削除されているアカウントならtrue、削除されていないアカウントならfalse</param>
        public ShMgUserInfo(string bnsGrpName = "", long userKey = -1, string obtatoId = "",
                            bool isOtherBnsGrp = false, bool isCategory = false, bool isRemoved = false)
          : base()
        {
            // UserKey -1 is the default for rows that are not tied to a user, such as group nodes.
            BusinessGroupName = bnsGrpName;
            UserKey = userKey;
            ObtatoId = obtatoId;
            IsOtherBnsGroup = isOtherBnsGrp;
            IsCategoryItem = isCategory;
            IsRemoved = isRemoved;
        }

        /// <summary>
        /// ハッシュ値生成
        /// </summary>
        /// <returns>ハッシュ値</returns>
        public override int GetHashCode()
        {
            // Hash uses the same six fields as Equals. The mutable name, key and ID are included,
            // so changing them while the item sits in a hash set or dictionary loses it.
            return (((((unchecked(17 * 23) + (this.BusinessGroupName != null ? this.BusinessGroupName.GetHashCode() : 0)) * 23
                + this.UserKey.GetHashCode()) * 23
                + (this.ObtatoId != null ? this.ObtatoId.GetHashCode() : 0)) * 23
                + this.IsOtherBnsGroup.GetHashCode()) * 23
                + this.IsCategoryItem.GetHashCode()) * 23
                + this.IsRemoved.GetHashCode();
        }

        /// <summary>
        /// 値の比較
        /// </summary>
        /// <param name="obj">比較対象</param>
        /// <returns>同じであればtrue、違う場合はfalse</returns>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as ShMgUserInfo);
        }

        /// <summary>
        /// 値の比較
        /// </summary>
        /// <param name="other">比較対象</param>
        /// <returns>同じであればtrue、違う場合はfalse</returns>
        public bool Equals(ShMgUserInfo other)
        {
            if (other == null) { return false; }

            // Children and UserName are not compared, so rows with the same identity fields are
            // equal even if their display names differ.
            return this.BusinessGroupName == other.BusinessGroupName
                && this.UserKey           == other.UserKey
                && this.ObtatoId           == other.ObtatoId
                && this.IsOtherBnsGroup   == other.IsOtherBnsGroup
                && this.IsCategoryItem    == other.IsCategoryItem
                && this.IsRemoved         == other.IsRemoved;
        }
    }
}
