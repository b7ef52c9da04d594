/*
 * Fetches the business group permission list for one ObtatoId from the management service and
 * loads it into the shared BusinessGroupPermissionDataContext. Unlike the ApiBase commands it
 * reaches the service through a ManagementServiceProxy channel: the request is serialized into a
 * MessageContainer and the reply is deserialized. Execute calls ExecuteApi, then either clears the
 * context or fills it from the returned list.
 */
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.DTO;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// ビジネスグループのパーミッション情報配列情報を取得するAPI
    /// </summary>
    public class ApiGetBusinessGroupDataList : CommandBase
    {
        /// <summary>対象</summary>
        private AdminInfoBaseModel _target = new AdminInfoBaseModel();

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="obtatoId">obtatoId</param>
        /// <param name="isBackground">バックグラウンド処理か</param>
        public ApiGetBusinessGroupDataList(string obtatoId, bool isBackground = false)
        {
            this._target.ObtatoId = obtatoId;
        }

        /// <summary>
        /// 実行処理
        /// </summary>
        /// <param name="parameter">パラメータ</param>
        public override void Execute(object parameter)
        {
            var resultData = this.ExecuteApi().BnsGroupDataList;

            // A null or empty list leads to Clear, so SetFromApiResponse is only ever given a
            // non-empty list.
            if (resultData == null || resultData.Count == 0)
            {
                // 初期値クリア
                BusinessGroupPermissionDataContext.Instance.Clear();
            }
            else
            {
                // 結果データ反映
                BusinessGroupPermissionDataContext.Instance.SetFromApiResponse(resultData);
            }
        }

        /// <summary>
        /// webサービスの実行処理を実施。
        /// </summary>
        /// <returns> ResBusinessGroupDataList </returns>
        public ResBusinessGroupDataList ExecuteApi()
        {
            // The channel factory is disposed when this block ends, after the reply has been read
            // and checked.
            using (var rChannel = ManagementServiceProxy.ChannelFactory<IManagementService>())
            {
                // Only the ObtatoId is given; PermShareList is sent as null.
                var request = new ReqPermissionAndSharingInfo()
                {
                    ObtatoId = this._target.ObtatoId,
                    PermShareList = null
                };

                var reqContainer = new Management.Interface.Container.MessageContainer
                {
                    Parameter = ManagementServiceProxy.Serialize(request),
                };

                var response = rChannel.CreateChannel().GetBusinessGroupDataList(reqContainer);
                
                var responseModel = ManagementServiceProxy.Deserialize<ResBusinessGroupDataList>(response.Parameter);

                // The result info is passed to CheckObtatoDriveApiResult before the response goes
                // back to Execute.
                ManagementServiceProxy.CheckObtatoDriveApiResult(responseModel.ResultInfo);

                return responseModel;
            }
        }
    }
}
