/*
 * Wraps GetUserInfoAccessRight to fetch the user's access-right information for an access token,
 * logging and absorbing any failure.
 */
using System;
using System.ComponentModel.Design;
using CCPCommon = Obtato.CommonApp.CCProxy.Communication;
using CCPUtil = Obtato.CommonApp.CCProxy.Communication.Util;
using CCPCmdDef = Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using System.Windows.Forms;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Model
{
    public class GetUserInfoDTSmt
    {

        public CCPCmdDef.UserInfoAccessRight Execute(string accessToken)
        {
            try
            {
                GetUserInfoAccessRight userInfo = new GetUserInfoAccessRight();

                // ユーザー情報（アクセス権）を取得
                return userInfo.Execute(accessToken);
            }
            catch (Exception ex)
            {
                CCPUtil.Logger.Error("ユーザー情報が取得できませんでした", ex);
                // Null stands for every kind of failure; RelationReady.InitializeUserInfo reacts
                // to null by clearing IsLogin while still returning true.
                return null;
            }
        }
    }
}
