/*
 * Asks the file API for the reverse path of one or more files and merges matching nodes into known
 * roots of the drive model. Each entity's exec mode is set to GetNameReverse before one list call.
 * Each reply whose attribute is Root is walked down its single-child chain, and every node whose
 * FileId matches a known root is merged into that root. IsSuccess ends true only when the call
 * returns and every Root reply matched at least one known root.
 */
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiGetReversePath : ApiBase
	{
		public bool RequireException { get; set; }

		private List<FileInfoBase> _entityList;

		private BackgroundModelManager _manager;

		public bool IsSuccess { get; private set; }

		public ApiGetReversePath(RootInfoBaseModel root, FileInfoBase entity, bool isBackground = false)
			: base(isBackground)
		{
			_manager = root.BackgroundModelManager;
			_entityList = new List<FileInfoBase>
			{
				entity
			};
		}

		public ApiGetReversePath(List<FileInfoBase> entityList, BackgroundModelManager manager = null, bool isBackground = false, bool requireException = false)
			: base(isBackground)
		{
			_entityList = entityList;
			_manager = manager;
			RequireException = requireException;
		}

		public override void Execute(object parameter)
		{
			IsSuccess = false;
			foreach (FileInfoBase entity in _entityList)
			{
				entity.ExecMode = ExecModeType.GetNameReverse;
			}
			try
			{
				List<FileInfoBase> resultData = (List<FileInfoBase>)ExecuteApi(API_FILE_LIST, _entityList, GetProxy());
				// Uses the background manager's drive model when one was given, otherwise the
				// app-wide one.
				ObtatoDriveModel model = ((_manager == null) ? AppModel.Instance.ObtatoDrive : _manager.ObtatoDrive);
				IsSuccess = true;
				foreach (FileInfoBase result in resultData)
				{
					if (result == null || result.FileAttribute != Obtato.Drive.Bussiness.Entity.Ex.EnumType.FileAttributeType.Root)
					{
						continue;
					}
					bool isMatch = false;
					FileInfoBase fileInfo = result;
					while (fileInfo != null)
					{
						if (model.FindRoot(fileInfo.FileId) != null)
						{
							isMatch = true;
							model.FindRoot(fileInfo.FileId).MergeEntity(fileInfo);
						}
						// The walk stops at a node with no children or with more than one child.
						fileInfo = ((fileInfo.ChildInfo != null && fileInfo.ChildInfo.Count == 1) ? fileInfo.ChildInfo[0] : null);
					}
					IsSuccess &= isMatch;
				}
			}
			catch
			{
				// Errors are swallowed unless RequireException is set; if the API call itself
				// throws, IsSuccess stays false.
				if (RequireException)
				{
					throw;
				}
			}
		}
	}
}
