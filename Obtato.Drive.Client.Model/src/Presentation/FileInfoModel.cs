/*
 * Tree node model for a file entity, whose display date is read from FileDateTime.Value; otherwise
 * it passes the entity and its root on to FileInfoBaseModel.
 */
using System;

using Obtato.Drive.Client.Common;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Presentation {
    /// <summary>
    /// 画面表示データクラス。
    /// </summary>
    [Serializable]
    public class FileInfoModel : FileInfoBaseModel {

        public override DateTime DisplayFileDateTime {
            get { return this.FileDateTime.Value; }
        }

        public FileInfoModel(FileInfoBase entity, RootInfoBaseModel root)
            : base(entity, root) {
        }
    }
}
