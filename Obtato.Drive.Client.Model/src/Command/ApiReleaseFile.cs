/*
 * Releases a file's lock through the API and then clears the lock fields locally. The API's reply
 * is not read; instead the object returned by Entity.Copy gets no lock state, an empty lock ID, an
 * empty lock user and the minimum time, and that object is merged into the target's root.
 */
using System;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiReleaseFile : ApiBase
	{
		private ExecModeType _mode;

		private FileInfoBaseModel _target;

		public ApiReleaseFile(ExecModeType mode, FileInfoBaseModel target, bool isBackground = false)
			: base(isBackground)
		{
			_mode = mode;
			_target = target;
		}

		public override void Execute(object parameter)
		{
			FileInfoBase requestData = _target.CreateParam(_mode);
			ExecuteApi(API_FILE_RELEASE, requestData, GetProxy(_target.Root));
			FileInfoBase fileInfo = _target.Entity.Copy();
			fileInfo.LockState = LockStateType.None;
			fileInfo.FileLockId = Guid.Empty;
			fileInfo.LockUser = "";
			fileInfo.LockTime = DateTime.MinValue;
			_target.Root.MergeEntity(fileInfo);
		}
	}
}
