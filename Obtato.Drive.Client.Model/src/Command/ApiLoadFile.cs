/*
 * Loads one file in a given exec mode and merges the returned entity into the target's root.
 * DLFileOpenCheck makes only a file-info call; every other mode runs a download into the stream
 * given to the constructor, which stays null when the shorter constructor is used.
 */
using System.IO;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiLoadFile : ApiBase
	{
		private ExecModeType _mode;

		private FileInfoBaseModel _target;

		private FileStream _streamData = null;

		public ApiLoadFile(ExecModeType mode, FileInfoBaseModel target, FileStream streamData, bool isBackground = false)
			: base(isBackground)
		{
			_mode = mode;
			_target = target;
			_streamData = streamData;
		}

		public ApiLoadFile(ExecModeType mode, FileInfoBaseModel target, bool isBackground = false)
			: base(isBackground)
		{
			_mode = mode;
			_target = target;
		}

		public override void Execute(object parameter)
		{
			FileInfoBase resultData;
			FileInfoBase requestData = _target.CreateParam(_mode);
			if (_mode == ExecModeType.DLFileOpenCheck)
			{
				resultData = (FileInfoBase)ExecuteApi(API_FILE_INFO, requestData, GetProxy(_target.Root));
			}
			else
			{
				resultData = ExecuteDownload(requestData, _streamData, GetProxy(_target.Root));
			}
			// Both branches merge their result the same way, without passing the exec mode.
			_target.Root.MergeEntity(resultData);
		}
	}
}
