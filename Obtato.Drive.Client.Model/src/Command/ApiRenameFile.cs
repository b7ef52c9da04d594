/*
 * Renames a file and updates its comment: the request is built in rename-check mode, and the new
 * name and comment are written onto it before the call. The returned entity is merged into the
 * target's root.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiRenameFile : ApiBase
	{
		private FileInfoBaseModel _target;

		private string _name;

		private string _comment;

		public ApiRenameFile(FileInfoBaseModel target, string name, string comment, bool isBackground = false)
			: base(isBackground)
		{
			_target = target;
			_name = name;
			_comment = comment;
		}

		public override void Execute(object parameter)
		{
			FileInfoBase requestData = _target.CreateParam(ExecModeType.FileRenameCheck);
			// The name and comment go on the entity returned by GetTerminalEntity rather than on
			// the request's top node.
			FileInfoBase terminalData = GetTerminalEntity(requestData);
			terminalData.FileName = _name;
			terminalData.Comment = _comment;
			FileInfoBase resultData = (FileInfoBase)ExecuteApi(API_FILE_RENAME, requestData, GetProxy(_target.Root));
			_target.Root.MergeEntity(resultData);
		}
	}
}
