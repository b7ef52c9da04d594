/*
 * Reloads the file-operation permissions of one or more files from the common-info API and
 * rebuilds each root's permission collection from the reply. The single-file constructor only
 * rebuilds the collection; the list constructor also passes each reply, with the admin-access flag
 * given to it, to the drive model's customer-root permission merge.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiLoadFileOperationPermissions : ApiBase
	{
		private List<FileInfoBaseModel> _target;

		private bool _isMergeEntity = false;

		private bool _hadAdminAccessBeforeMerge = false;

		public ApiLoadFileOperationPermissions(FileInfoBaseModel target, bool isBackground = false)
			: base(isBackground)
		{
			_target = new List<FileInfoBaseModel> { target };
		}

		public ApiLoadFileOperationPermissions(List<FileInfoBaseModel> target, bool isBackground = false, bool hadAdminAccessBeforeMerge = false)
			: base(isBackground)
		{
			_target = target;
			_isMergeEntity = true;
			_hadAdminAccessBeforeMerge = hadAdminAccessBeforeMerge;
		}

		public override void Execute(object parameter)
		{
			// Every target is requested in CommonDetail mode, with one API call per target.
			ExecModeType execMode = ExecModeType.CommonDetail;
			foreach (FileInfoBaseModel root in _target)
			{
				FileInfoBase res = (FileInfoBase)ExecuteApi(API_COMMON_INFO, root.CreateParam(execMode), GetProxy(root.Root));
				if (_isMergeEntity)
				{
					// Clearing first leaves the collection holding only the permissions from this
					// reply.
					root.Root.FileOperationPermissions.Clear();
					foreach (FileOperationPermissions item in res.FileOperationPermissions)
					{
						root.Root.FileOperationPermissions.Add(new FileOperationPermissionsModel(item));
					}
					Action margeAct = delegate
					{
						AppModel.Instance.ObtatoDrive.MergeCustomerRootFileOperationPermissions(res, _hadAdminAccessBeforeMerge);
					};
					// The merge runs directly when there is no WPF application or the caller is
					// already on the dispatcher thread; otherwise it is invoked synchronously on
					// the dispatcher.
					if (Application.Current != null && !Application.Current.Dispatcher.CheckAccess())
					{
						Application.Current.Dispatcher.Invoke(delegate
						{
							margeAct();
						});
					}
					else
					{
						margeAct();
					}
					continue;
				}
				root.Root.FileOperationPermissions.Clear();
				foreach (FileOperationPermissions item2 in res.FileOperationPermissions)
				{
					root.Root.FileOperationPermissions.Add(new FileOperationPermissionsModel(item2));
				}
			}
		}
	}
}
