/*
 * Sends the product being released and the current product list of a ReleaseMyProductModel to the
 * management service's ReleaseMyProduct operation. It then replaces the model's list with the list
 * the service returns. Execute owns the model update and ExecuteApi owns the service round trip.
 * ExecuteApi hands the deserialized response back through a ref parameter, so Execute can still
 * read it when the call fails partway.
 */
using System.Collections.ObjectModel;

using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.DTO;
using Obtato.Drive.Management.Interface.Container;
using System.ServiceModel;

namespace Obtato.Drive.Client.Model.Command
{
    public class ApiReleaseMyProduct : CommandBase
    {
        /// <summary>
        /// The command reads this model to build the request and writes the returned list back into
        /// it, so it is both the input and the output.
        /// </summary>
        private ReleaseMyProductModel _target;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="target"></param>
        /// <param name="isBackground"></param>
        public ApiReleaseMyProduct(ReleaseMyProductModel target, bool isBackground = false)
        {
            this._target = target;
        }

        /// <summary>
        /// コマンド実行
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            ResMyProductList response = null;
            try
            {
                // The ref argument lets response be set before the result check runs, so a
                // response received before an exception is still visible in the finally block.
                this.ExecuteApi(ref response);
            }
            finally
            {
                // This runs even when ExecuteApi throws. A null response or a null Collection
                // leaves the model's current list untouched.
                if (response?.Collection != null)
                {
                    this._target.MyProductList = response.Collection.ConvertAll(entity => new MyProductInfoBaseModel
                    {
                        ObtatoId = entity.ObtatoId,
                        UserId = entity.UserId,
                        SvcContractId = entity.SvcContractId,
                        IsRemoved = entity.IsRemoved,
                    });
                }
            }
        }

        /// <summary>
        /// API実行
        /// </summary>
        /// <param name="response"></param>
        public void ExecuteApi(ref ResMyProductList response)
        {
            using (var fact = ManagementServiceProxy.ChannelFactory<IManagementService>())
            {
                // サービスに渡す値を設定
                var container = new MessageContainer();

                // _target.MyProductList must not be null here, because ConvertAll is called on it
                // directly.
                var reqMyProductList = new ReqMyProductList
                {
                    UserId = _target.ReleaseProduct.UserId,
                    ObtatoId = _target.ReleaseProduct.ObtatoId,
                    SvcContractId = _target.ReleaseProduct.SvcContractId,
                    MyProductList = _target.MyProductList.ConvertAll(entity => new MyProductInfo
                    {
                        ObtatoId = entity.ObtatoId,
                        UserId = entity.UserId,
                        SvcContractId = entity.SvcContractId,
                        IsRemoved = entity.IsRemoved,
                    }),
                };
                var msg = new MessageContainer { Parameter = ManagementServiceProxy.Serialize(reqMyProductList) };

                // サービスから受け取る値を設定
                container = fact.CreateChannel().ReleaseMyProduct(msg);
                // Because response is assigned through ref before the result check, Execute's
                // finally block sees this response even if the check throws.
                response = ManagementServiceProxy.Deserialize<ResMyProductList>(container.Parameter);

                // 汎用例外チェック
                ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo, default(long));
            }
        }
    }
}
