/*
 * Root node type for the business-group permission tree; it adds only a constructor that takes a
 * RootFileInfo.
 */
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Presentation {

    /// <summary>
    /// ビジネスグループ権限選択で使うツリーのルートノード。
    /// </summary>
    public sealed class BusinessGroupPermissionRootModel : RootInfoBaseModel {

        public BusinessGroupPermissionRootModel(RootFileInfo entity)
            : base(entity) {
        }
    }
}
