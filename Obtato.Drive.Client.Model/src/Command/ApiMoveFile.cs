/*
 * Moves a file by sending two requests in one call, in this order: the target built for the
 * pre-move check and the destination built for the post-move check. The single returned entity is
 * merged into the target's root, not the destination's.
 */
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiMoveFile : ApiBase
	{
		private FileInfoBaseModel _target;

		private FileInfoBaseModel _to;

		public ApiMoveFile(FileInfoBaseModel target, FileInfoBaseModel to, bool isBackground = false)
			: base(isBackground)
		{
			_target = target;
			_to = to;
		}

		public override void Execute(object parameter)
		{
			FileInfoBase requestData = _target.CreateParam(ExecModeType.FileMovePreCheck);
			FileInfoBase requestData2 = _to.CreateParam(ExecModeType.FileMoveAfterCheck);
			FileInfoBase resultData = (FileInfoBase)ExecuteApi(API_FILE_MOVE, new List<FileInfoBase> { requestData, requestData2 }, GetProxy(_target.Root));
			_target.Root.MergeEntity(resultData);
		}
	}
}
