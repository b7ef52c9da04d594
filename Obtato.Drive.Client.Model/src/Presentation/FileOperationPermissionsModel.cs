using System;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ファイル操作権限(ユーザー・ファイル毎)
    /// </summary>
    [Serializable]
    public class FileOperationPermissionsModel : PropertyChangedBase
    {
        public long UserKey { get; set; }

        public long FileId { get; set; }

        /// <summary>DBの権限コード(FULL / NO_DELETE / NO_ACCESS)</summary>
        public string PermissionCode { get; set; }

        public FileOperationPermissionsModel()
        {
        }

        public FileOperationPermissionsModel(FileOperationPermissions entity)
        {
            this.UserKey = entity.UserKey;
            this.FileId = entity.FileId;
            this.PermissionCode = entity.PermissionCode;
        }

        public FileOperationPermissions ToEntity()
        {
            return new FileOperationPermissions
            {
                UserKey = this.UserKey,
                FileId = this.FileId,
                PermissionCode = this.PermissionCode,
            };
        }
    }
}
