/*
 * Fetches the members of one business group from the management service over WCF and loads them
 * into the shared user cache. ExecuteApi serializes a request carrying the user ID, calls the
 * service through a channel factory that is disposed when the call ends, deserializes the reply,
 * and passes its result info to the check before returning it. Execute maps each member to a
 * user-info object and hands the whole list to ShMgUserModel.Instance.CreateCache.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.Container;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiGetBusinessGroupMembers : CommandBase
	{
		private AdminInfoBaseModel _target = new AdminInfoBaseModel();

		public ApiGetBusinessGroupMembers(string obtatoId, bool isBackground = false)
		{
			_target.ObtatoId = obtatoId;
		}
		public override void Execute(object parameter)
		{
			ResBusinessGroupMembers res = ExecuteApi();
			// Every member gets the same group ID and group name, taken from the top level of the
			// reply rather than from the member entry.
			List<ShMgUserInfo> userList = res.MembersList.ConvertAll((ResBusinessGroupMember entity) => new ShMgUserInfo("", -1L, "")
			{
				UserKey = entity.UserKey,
				ObtatoId = entity.ObtatoId,
				IsDriveAdmin = entity.IsDriveAdmin,
				UserName = entity.UserLastName + "　" + entity.UserFirstName,
				BusinessGroupId = res.BusinessGroupId,
				BusinessGroupName = res.BusinessGroupName
			});
			ShMgUserModel.Instance.CreateCache(userList);
		}

		public ResBusinessGroupMembers ExecuteApi()
		{
			using (ChannelFactory<IManagementService> proxy = ManagementServiceProxy.ChannelFactory<IManagementService>())
			{
				new MessageContainer();
				MessageContainer request = new MessageContainer
				{
					Parameter = ManagementServiceProxy.Serialize(new ReqPermissionAndSharingInfo
					{
						ObtatoId = _target.ObtatoId,
						PermShareList = null
					})
				};
				ResBusinessGroupMembers response = ManagementServiceProxy.Deserialize<ResBusinessGroupMembers>(proxy.CreateChannel().GetBusinessGroupMembers(request).Parameter);
				ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo);
				return response;
			}
		}
	}
}
