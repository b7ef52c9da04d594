/*
 * Tree node model for a history entity, whose display date is read from FileDateTime.Value. Its
 * entity and owning root go to FileInfoBaseModel unchanged.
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
    public class HistoryInfoModel : FileInfoBaseModel {

        public override DateTime DisplayFileDateTime {
            get { return this.FileDateTime.Value; }
        }

        public HistoryInfoModel(FileInfoBase entity, RootInfoBaseModel root)
            : base(entity, root) {
        }
    }
}
