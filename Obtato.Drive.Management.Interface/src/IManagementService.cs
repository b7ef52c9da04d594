using System.ServiceModel;
using Obtato.Drive.Management.Interface.Container;

namespace Obtato.Drive.Management.Interface
{
    /// <summary>
    /// ドライブ管理サービスのI/F一覧
    /// (the drive client's administration calls; each request and reply travels as a serialized DTO
    /// in MessageContainer.Parameter)
    /// </summary>
    [ServiceContract]
    public interface IManagementService
    {
        /// <summary>メンバー一覧の取得(ReqAuthorityInfo → ResMemberListInfo)</summary>
        [OperationContract]
        MessageContainer GetMemberList(MessageContainer request);

        /// <summary>管理権限の更新(ReqAuthorityInfo → ResMemberListInfo)</summary>
        [OperationContract]
        MessageContainer UpdateYDAuthority(MessageContainer request);

        /// <summary>ログインユーザーの管理権限の再取得(ReqAuthorityInfo → ResAuthorityInfo)</summary>
        [OperationContract]
        MessageContainer UpdateYDAdminAuthority(MessageContainer request);

        /// <summary>保有製品一覧の取得(ReqMyProductList → ResMyProductList)</summary>
        [OperationContract]
        MessageContainer GetMyProductList(MessageContainer request);

        /// <summary>保有製品の登録解除(ReqMyProductList → ResMyProductList)</summary>
        [OperationContract]
        MessageContainer ReleaseMyProduct(MessageContainer request);

        /// <summary>事業所グループのデータ一覧(ReqPermissionAndSharingInfo → ResBusinessGroupDataList)</summary>
        [OperationContract]
        MessageContainer GetBusinessGroupDataList(MessageContainer request);

        /// <summary>事業所グループのメンバー(ReqPermissionAndSharingInfo → ResBusinessGroupMembers)</summary>
        [OperationContract]
        MessageContainer GetBusinessGroupMembers(MessageContainer request);

        /// <summary>データのアクセス権の取得(ReqPermissionAndSharingInfo → ResDataPermissions)</summary>
        [OperationContract]
        MessageContainer GetDataPermissions(MessageContainer request);

        /// <summary>データのアクセス権の設定(ReqPermissionAndSharingInfo → ResUpdateResult)</summary>
        [OperationContract]
        MessageContainer SetDataPermissions(MessageContainer request);
    }
}
