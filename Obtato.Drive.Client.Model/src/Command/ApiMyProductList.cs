/*
 * Fetches the product list for one ID from the management service and replaces the model's product
 * list with the mapped entries. ExecuteApi builds the request from the target's ObtatoId,
 * serializes it into a message container, and checks the deserialized reply's result info before
 * returning it.
 */
using System.ServiceModel;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.Container;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Command
{
	public class ApiMyProductList : CommandBase
	{
		private MyProductListModel _target;

		public ApiMyProductList(MyProductListModel target, bool isBackground = false)
		{
			_target = target;
		}

		public override void Execute(object parameter)
		{
			ResMyProductList res = ExecuteApi();
			// Only the ID, user ID, contract ID and removed flag are copied; removed entries are
			// kept in the list, not filtered out.
			_target.MyProductList = res.Collection.ConvertAll((MyProductInfo entity) => new MyProductInfoBaseModel
			{
				ObtatoId = entity.ObtatoId,
				UserId = entity.UserId,
				SvcContractId = entity.SvcContractId,
				IsRemoved = entity.IsRemoved
			});
		}

		public ResMyProductList ExecuteApi()
		{
			using (ChannelFactory<IManagementService> proxy = ManagementServiceProxy.ChannelFactory<IManagementService>())
			{
				new MessageContainer();
				ReqMyProductList request = new ReqMyProductList
				{
					ObtatoId = _target.ObtatoId
				};
				MessageContainer requestContainer = new MessageContainer
				{
					Parameter = ManagementServiceProxy.Serialize(request)
				};
				ResMyProductList response = ManagementServiceProxy.Deserialize<ResMyProductList>(proxy.CreateChannel().GetMyProductList(requestContainer).Parameter);
				ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo);
				return response;
			}
		}
	}
}
