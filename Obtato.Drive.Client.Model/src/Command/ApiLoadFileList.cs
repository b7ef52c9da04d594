/*
 * Loads several files in one list call and merges each result into its own target's root. Requests
 * are built in target order and results are read back by index, so the reply must keep that order
 * and hold at least as many entries as there are targets.
 */
using System.Collections.Generic;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiLoadFileList : ApiBase
	{
		private ExecModeType _mode;

		private List<FileInfoBaseModel> _targetList;

		private bool _isNeedFlush;

		public ApiLoadFileList(ExecModeType mode, List<FileInfoBaseModel> targetList, bool isBackground = false, bool isNeedFlush = false)
			: base(isBackground)
		{
			_mode = mode;
			_targetList = targetList;
			_isNeedFlush = isNeedFlush;
		}

		public override void Execute(object parameter)
		{
			List<FileInfoBase> requestData = new List<FileInfoBase>();
			foreach (FileInfoBaseModel target in _targetList)
			{
				FileInfoBase request = target.CreateParam(_mode);
				requestData.Add(request);
			}
			// All requests go through the proxy of the first target's root; an empty target list
			// throws ArgumentOutOfRangeException here.
			List<FileInfoBase> resultData = (List<FileInfoBase>)ExecuteApi(API_FILE_LIST, requestData, GetProxy(_targetList[0].Root));
			for (int i = 0; i < _targetList.Count; i++)
			{
				FileInfoBaseModel model = _targetList[i];
				FileInfoBase info = resultData[i];
				model.Root.MergeEntity(info, _mode);
				// When flushing is requested, only virtual roots are flushed, on the WPF
				// dispatcher thread, right after their own merge.
				if (_isNeedFlush && model.Root.IsVirtual)
				{
					Application.Current.Dispatcher.Invoke(delegate
					{
						model.Root.Flush();
					});
				}
			}
		}
	}
}
