/*
 * Tree node model for a folder entity. It adds nothing to FileInfoBaseModel and hands the entity
 * and owning root to its base.
 */
using System;

using Obtato.Drive.Client.Common;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// ビューモデルおよびモジュール間データ交換用要素クラス。
    /// Presenterベースクラス、及び、Presenter内部での利用を目的とする。
    /// </summary>
    [Serializable]
    public class FolderInfoModel : FileInfoBaseModel {

        public FolderInfoModel(FileInfoBase entity, RootInfoBaseModel root)
            : base(entity, root) {
        }
    }
}
