/*
 * Loads the member list and the role list for one user from the management service and stores both
 * on the given MemberListModel, together with the login user's key. Each member's role code and
 * name are copied twice: into OldRoleCode and OldRoleName, and into a separate YDAuthorityModel.
 * ExecuteApi sends the target's ID and the constructor's user key and checks the reply's result
 * info before returning it.
 */
using System.ServiceModel;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.Container;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiMemberList : CommandBase
	{
		private MemberListModel _target;

		private long _userKey;

		public ApiMemberList(MemberListModel target, long userKey, bool isBackground = false)
		{
			_target = target;
			_userKey = userKey;
		}

		public override void Execute(object parameter)
		{
			ResMemberListInfo res = ExecuteApi();
			_target.MemberList = res.MemberList.ConvertAll((ResMemberInfo entity) => new MemberInfoModel
			{
				ObtatoId = entity.ObtatoId,
				UserId = entity.UserId,
				BnsId = entity.BnsId,
				UserLastName = entity.UserLastName,
				UserFirstName = entity.UserFirstName,
				OldRoleCode = entity.RoleCode,
				OldRoleName = entity.RoleName,
				AuthorityInfo = new YDAuthorityModel
				{
					RoleCode = entity.RoleCode,
					RoleName = entity.RoleName
				},
				UserKey = entity.UserKey,
				Authority = entity.Authority
			});
			// Roles whose code is exactly "NONE" are dropped; the string comparison is ordinal and
			// case-sensitive, so other casings stay in the list.
			_target.RoleList = res.RoleList.ConvertAll((UserRolesMasterItem entity) => new YDAuthorityModel
			{
				RoleCode = entity.RoleCode,
				RoleName = entity.RoleName
			}).FindAll((YDAuthorityModel x) => x.RoleCode != "NONE");
			_target.LoginUserKey = res.LoginUserKey;
		}

		public ResMemberListInfo ExecuteApi()
		{
			using (ChannelFactory<IManagementService> proxy = ManagementServiceProxy.ChannelFactory<IManagementService>())
			{
				new MessageContainer();
				MessageContainer request = new MessageContainer
				{
					Parameter = ManagementServiceProxy.Serialize(new ReqAuthorityInfo
					{
						ObtatoId = _target.ObtatoId,
						UserKey = _userKey
					})
				};
				ResMemberListInfo response = ManagementServiceProxy.Deserialize<ResMemberListInfo>(proxy.CreateChannel().GetMemberList(request).Parameter);
				ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo);
				return response;
			}
		}
	}
}
