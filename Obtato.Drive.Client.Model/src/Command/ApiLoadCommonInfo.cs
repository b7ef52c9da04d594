/*
 * Loads the common detail of one file and merges it into that file's root, switching to the
 * customer exec mode when the root is a CustomerRootModel. The request comes from the target's
 * CreateParam and is sent through the proxy for that root, and the same exec mode is passed on to
 * the merge.
 */
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiLoadCommonInfo : ApiBase
	{
		private FileInfoBaseModel _target;

		public ApiLoadCommonInfo(FileInfoBaseModel target, bool isBackground = false)
			: base(isBackground)
		{
			_target = target;
		}

		public override void Execute(object parameter)
		{
			ExecModeType execMode = ExecModeType.CommonDetail;
			if (_target.Root is CustomerRootModel)
			{
				execMode = ExecModeType.CustomerCommonDetail;
			}
			FileInfoBase resultData = (FileInfoBase)ExecuteApi(API_COMMON_INFO, _target.CreateParam(execMode), GetProxy(_target.Root));
			_target.Root.MergeEntity(resultData, execMode);
		}
	}
}
