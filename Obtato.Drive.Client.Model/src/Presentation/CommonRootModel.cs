/*
 * Root model for a common folder, with an IsNew flag that raises a notice only when its value
 * really changes. The entity constructor adds the representative by merging, while the copy
 * constructor copies a lone CommonInfo entry.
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
    public class CommonRootModel : RootInfoBaseModel {

        private bool _isNew;
        /// <summary>新規登録であるかを示す値を取得します。</summary>
        public bool IsNew {
            get { return _isNew; }
            set {
                // Setting the same value returns early, so no extra change notice is raised.
                if (_isNew == value) {
                    return;
                }
                _isNew = value;
                this.NotifyPropertyChanged(() => this.IsNew);
            }
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="entity"></param>
        public CommonRootModel(FileInfoBase entity)
            : base(entity) {

            // 代表者を追加する。マージで追加する。プロパティ変更を通知するために、直接、CommonInfo.Addを使わずに、Mergeで処理する。
            this.MergeEntityInner(entity, ExecModeType.EntityBAL | ExecModeType.AddOperation | ExecModeType.MergeOperation);
        }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="root"></param>
        public CommonRootModel(CommonRootModel root)
            : base(root.Entity.Copy(), root) {

            // Only a single entry is copied. It goes through ToEntity into a new CommonInfoModel,
            // so the copy does not share that model object with the source.
            if (root.CommonInfo.Count == 1) {
                // 代表者 と 共通情報 の整合性が合わないと、編集時にエラーになる。
                this.CommonInfo.Add(new CommonInfoModel(root.CommonInfo[0].ToEntity()));
            }
        }
    }
}
