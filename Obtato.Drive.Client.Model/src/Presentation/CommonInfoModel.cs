/*
 * Bindable model that mirrors a CommonInfo entity field by field. One constructor copies from an
 * entity, and ToEntity builds a fresh entity back with the same nine values. The auto-properties
 * raise no change notice when set, so Refresh exists to announce the name and authority after they
 * change.
 */
using System;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// ビューモデルおよびモジュール間データ交換用要素クラス。
    /// Presenterベースクラス、及び、Presenter内部での利用を目的とする。
    /// </summary>
    [Serializable]
    public class CommonInfoModel : PropertyChangedBase {

        /// <summary>共通フォルダのファイルID。</summary>
        public long FileId { get; set; }

        /// <summary>共通フォルダのYayoiID。</summary>
        public string ObtatoId { get; set; }

        /// <summary>共通フォルダの共通名。</summary>
        public string CommonName { get; set; }

        /// <summary>権限。</summary>
        public AuthorityType Authority { get; set; }

        /// <summary>登録日。</summary>
        public DateTime CreateDateTime { get; set; }

        /// <summary>登録者。</summary>
        public string CreateUserId { get; set; }

        /// <summary>更新日。</summary>
        public DateTime UpdateDateTime { get; set; }

        /// <summary>更新者。</summary>
        public string UpdateUserId { get; set; }

        /// <summary>保有フォルダに含まれる登録有無。</summary>
        public bool IsRegistered { get; set; }

        /// <summary>
        ///  コンストラクタ。
        /// </summary>
        public CommonInfoModel() {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="entity"></param>
        public CommonInfoModel(CommonInfo entity) {
            // The entity is read directly, so it must not be null.
            this.FileId = entity.FileId;
            this.ObtatoId = entity.ObtatoId;
            this.CommonName = entity.CommonName;
            this.Authority = entity.Authority;
            this.CreateDateTime = entity.CreateDateTime;
            this.CreateUserId = entity.CreateUserId;
            this.UpdateDateTime = entity.UpdateDateTime;
            this.UpdateUserId = entity.UpdateUserId;
            // The entity's IsRegisterd value lands in IsRegistered.
            this.IsRegistered = entity.IsRegisterd;
        }

        /// <summary>
        /// CommonInfoエンティティ変換メソッド。
        /// </summary>
        /// <returns></returns>
        public CommonInfo ToEntity() {
            // Each call returns a new CommonInfo, so changing it later does not touch this model.
            return new CommonInfo {
                FileId = this.FileId,
                ObtatoId = this.ObtatoId,
                CommonName = this.CommonName,
                Authority = this.Authority,
                CreateDateTime = this.CreateDateTime,
                CreateUserId = this.CreateUserId,
                UpdateDateTime = this.UpdateDateTime,
                UpdateUserId = this.UpdateUserId,
                IsRegisterd = this.IsRegistered
            };
        }

        /// <summary>
        /// 情報の更新通知。
        /// </summary>
        public void Refresh() {
            // Only these two properties are announced, and changes to any other field stay silent.
            this.NotifyPropertyChanged(() => this.CommonName);
            this.NotifyPropertyChanged(() => this.Authority);
        }
    }
}
