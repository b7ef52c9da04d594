/*
 * Sends a permission change list for a model's ObtatoId to the management service's
 * SetDataPermissions operation, then checks the result together with the update count. Each
 * OperationPermissionsInfoModel is mapped to an EditPermissionAndSharingInfo that carries its user
 * key, file ID, and before and after permission codes.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.Container;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Command
{
    public class ApiSetDataPermissions : CommandBase
    {
        /// <summary>
        /// This model supplies the ObtatoId and the oplist that ExecuteApi sends, and it holds the
        /// ResultCode that Execute may write.
        /// </summary>
        OperationPermissionsListModel _target;
        public ApiSetDataPermissions(OperationPermissionsListModel target, bool isBackground = false)
        {
            _target = target;
        }

        public override void Execute(object parameter)
        {
            ResultInfo result = null;
            try
            {
                this.ExecuteApi();
            }
            finally
            {
                if (result != null)
                {
                    _target.ResultCode = result.ResultCode;
                }
            }
        }

        public void ExecuteApi()
        {
            using (var fact = ManagementServiceProxy.ChannelFactory<IManagementService>())
            {
                var hinanContainer = new MessageContainer();

                var editPermissionAndSharingInfoReq = new ReqPermissionAndSharingInfo
                {
                    ObtatoId = _target.ObtatoId,
                    PermShareList = ToEditPermissionAndSharingInfoList(_target.oplist),
                };
                var msg = new MessageContainer
                {
                    Parameter = ManagementServiceProxy.Serialize(editPermissionAndSharingInfoReq)
                };
                // Sends the serialized request and deserializes the returned Parameter as
                // ResUpdateResult in a single step.
                var resultInfo = ManagementServiceProxy.Deserialize<ResUpdateResult>(fact.CreateChannel().SetDataPermissions(msg).Parameter);
                // The update count from the response is passed to the check here, where the other
                // management commands pass zero.
                ManagementServiceProxy.CheckObtatoDriveApiResult(resultInfo.ResultInfo, resultInfo.UpdateCount);
            }
        }
        /// <summary>
        /// 権限・共有情報更新のリクエスト用アイテムに変換する
        /// </summary>
        /// <returns></returns>
        private static List<EditPermissionAndSharingInfo> ToEditPermissionAndSharingInfoList(List<OperationPermissionsInfoModel> oplist)
        {
            // A null or empty list becomes null rather than an empty list, so a request with no
            // changes sends PermShareList as null. For example, zero rows yield null, and two rows
            // yield a two-item list in the same order.
            if (oplist == null || oplist.Count == 0)
            {
                return null;
            }
            return oplist.Select(x => new EditPermissionAndSharingInfo
            {
                UserKey = x.UserKey,
                FileId = x.FileId,
                BeforePermissionCode = x.BeforePermissionCode,
                AfterPermissionCode = x.AfterPermissionCode,
            }).ToList();
        }
    }
}
