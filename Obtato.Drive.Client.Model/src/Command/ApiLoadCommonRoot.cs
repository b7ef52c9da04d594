/*
 * Loads the list of common roots, fetches the common detail of each one by one, and merges the
 * results into the app's drive model. A root whose detail call throws MyPageException is left out
 * of the merge, while any other exception ends the run.
 */
using System.Collections.Generic;
using System.Windows;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiLoadCommonRoot : ApiBase
	{
		private BackgroundModelManager _manager;

		public ApiLoadCommonRoot(BackgroundModelManager manager = null, bool isBackground = false)
			: base(isBackground)
		{
			_manager = manager;
		}

		public override void Execute(object parameter)
		{
			List<FileInfoBase> dataList = (List<FileInfoBase>)ExecuteApi(API_ROOT_SEARCH, null, GetProxy());
			List<FileInfoBase> validList = new List<FileInfoBase>();
			foreach (FileInfoBase item in dataList)
			{
				try
				{
					item.ExecMode = ExecModeType.CommonDetail;
					FileInfoBase result = (FileInfoBase)ExecuteApi(API_COMMON_INFO, item, GetProxy());
					validList.Add(result);
				}
				catch (MyPageException)
				{
				}
			}
			// Without a background manager the merge runs on the calling thread; with one it goes
			// through the WPF dispatcher's Invoke, which blocks until the merge completes.
			if (_manager == null)
			{
				AppModel.Instance.ObtatoDrive.MergeCommonRootModel(validList, _manager);
				return;
			}
			Application.Current.Dispatcher.Invoke(delegate
			{
				AppModel.Instance.ObtatoDrive.MergeCommonRootModel(validList, _manager);
			});
		}
	}
}
