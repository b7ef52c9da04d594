/*
 * Fetches data permissions for one user ID from the management service and loads them into
 * AccessRightModel's shared state. ExecuteApi sends the request through a disposable channel
 * factory and checks the deserialized reply's result info. Execute first adds each master code and
 * name pair as a new MasterInfo, then builds permission entries from the permission list and
 * passes them to CreateCache.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Client.Model.Presentation.Managements.Enums;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.Container;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiGetDataPermissions : CommandBase
	{
		private AdminInfoBaseModel _target = new AdminInfoBaseModel();

		public ApiGetDataPermissions(string obtatoId, bool isBackground = false)
		{
			_target.ObtatoId = obtatoId;
		}

		public override void Execute(object parameter)
		{
			ResDataPermissions value = ExecuteApi();
			// A null master list is skipped by the null-conditional call, so no master info is
			// added in that case.
			value.MasterList?.ForEach(delegate(MasterInfo x)
			{
				AccessRightModel.Instance.AddMasterInfo(new MasterInfo
				{
					Code = x.Code,
					Name = x.Name
				});
			});
			List<ResDataPermissionsInfo> permissionsList = value.PermissionsList;
			// A null or empty permission list still calls CreateCache, with an empty array, so the
			// cache is built on every run.
			if (permissionsList == null || permissionsList.Count == 0)
			{
				AccessRightModel.Instance.CreateCache(new DataPermissionEntry[0]);
			}
			else
			{
				// The query is deferred: each permission code is converted by ConvertFromDBToEnum
				// only when CreateCache enumerates the sequence.
				IEnumerable<DataPermissionEntry> entryList = from x in permissionsList
					select new DataPermissionEntry(x.UserKey, x.FileId, x.PermissionCode.ConvertFromDBToEnum());
				AccessRightModel.Instance.CreateCache(entryList);
			}
		}

		public ResDataPermissions ExecuteApi()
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
				ResDataPermissions response = ManagementServiceProxy.Deserialize<ResDataPermissions>(proxy.CreateChannel().GetDataPermissions(request).Parameter);
				ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo);
				return response;
			}
		}
	}
}
