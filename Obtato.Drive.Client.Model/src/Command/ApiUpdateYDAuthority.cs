/*
 * Sends the edited member roles of a MemberListModel to the management service's UpdateYDAuthority
 * operation, then reloads the model's member list, role list and result code from the response.
 * Each member is sent with its old role code as BeforeCode and its currently chosen role as
 * AfterCode. After the reload, the old role and the chosen role of every member are both set to
 * the returned role, so a member counts as unchanged again until its chosen role is edited.
 * ExecuteApi passes the response through a ref parameter, so Execute's finally block can use it
 * even if the check throws.
 */
using System.Linq;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation.Managements;
using Obtato.Drive.Management.Interface;

using Obtato.Drive.Management.Interface.DTO;
using Obtato.Drive.Management.Interface.Container;
using System.ServiceModel;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// メンバーの権限を更新するAPIです。
    /// </summary>
    public class ApiUpdateYDAuthority : CommandBase
    {
        //MemberListモデル
        private MemberListModel _target;

        /// <param name="target">メンバー情報モデル</param>
        public ApiUpdateYDAuthority(MemberListModel target, bool isBackground = false)
        {
            this._target = target;
        }

        /// <summary>
        /// APIを実行
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            ResMemberListInfo response = null;
            try
            {
                this.ExecuteApi(ref response);
            }
            finally
            {
                // If the response or its MemberList is null, the model keeps its current lists and
                // ResultCode is not updated. RoleList must not be null whenever MemberList is set.
                if (response?.MemberList != null)
                {
                    _target.MemberList = response.MemberList.ConvertAll(entity => new MemberInfoModel
                    {
                        ObtatoId = entity.ObtatoId,
                        UserId = entity.UserId,
                        BnsId = entity.BnsId,
                        UserLastName = entity.UserLastName,
                        UserFirstName = entity.UserFirstName,
                        OldRoleCode = entity.RoleCode,
                        OldRoleName = entity.RoleName,
                        AuthorityInfo = new YDAuthorityModel
                        {
                            RoleCode = entity.RoleCode,
                            RoleName = entity.RoleName,
                        },
                        UserKey = entity.UserKey,
                        Authority = entity.Authority,
                    });
                    // Roles whose code is "NONE" are dropped. For example, returned codes A, NONE
                    // and B leave the two-item list A, B.
                    _target.RoleList = response.RoleList
                        .ConvertAll(entity => new YDAuthorityModel
                        {
                            RoleCode = entity.RoleCode,
                            RoleName = entity.RoleName,
                        })
                        .Where(x => x.RoleCode != "NONE").ToList();

                    _target.ResultCode = response.ResultInfo.ResultCode;
                }
            }
        }

        /// <summary>
        /// APIを呼ぶ処理
        /// </summary>
        /// <param name="response"></param>
        public void ExecuteApi(ref ResMemberListInfo response)
        {
            // MemberList must not be empty, because the group ID in the request is taken from
            // MemberList.First(), which throws InvalidOperationException on an empty list.
            using (var fact = ManagementServiceProxy.ChannelFactory<IManagementService>())
            {
                var hinanContainer = new MessageContainer();

                //APIに渡すパラメータを設定
                var req = new ReqAuthorityInfo
                {
                    UserKey = _target.LoginUserKey, //ログインユーザーのユーザーキー
                    BnsGrpId = _target.MemberList.First().BnsId, //奉行グループID
                    ObtatoId = _target.ObtatoId, //YMID
                    MemberList = _target.MemberList.ConvertAll(m =>
                    new Obtato.Drive.Management.Interface.DTO.MemberInfo
                    {
                        UserId = m.UserId,
                        BnsGrpId = m.BnsId,
                        ObtatoId = m.ObtatoId,
                        UserLastName = m.UserLastName,
                        UserFirstName = m.UserFirstName,
                        BeforeCode = m.OldRoleCode,
                        AfterCode = m.AuthorityInfo.RoleCode,
                        UserKey = m.UserKey,
                    })
                };

                //リクエスト
                var msg = new MessageContainer() { Parameter = ManagementServiceProxy.Serialize(req) };
                hinanContainer = fact.CreateChannel().UpdateYDAuthority(msg);
                // Assigned through ref before the result check, so the caller's finally block sees
                // this response even if the check throws.
                response = ManagementServiceProxy.Deserialize<ResMemberListInfo>(hinanContainer.Parameter);

                //異常系処理
                ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo, default(long));
            }
        }
    }
}
