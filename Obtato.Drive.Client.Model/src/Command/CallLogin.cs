/*
 * Starts sign-in by clearing earlier results, checking that AuthInfoList is non-empty and uniform
 * in type, and then running the UniID login with the same parameter. Any exception from the login
 * clears the results again and is rethrown.
 */
using System.Collections.Generic;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// 認証を開始するコマンドです。
    /// </summary>
    public class CallLogin : CommandBase
    {
        /// <summary>
        /// CallLoginコマンドのインスタンスを作成します。
        /// </summary>
        public CallLogin()
        {
        }

        /// <summary>
        /// CallLoginコマンドを実行します。
        /// </summary>
        public override void Execute(object parameter)
        {
            AppModel.Instance.Login.ClearResult();

            List<AuthInfoBaseModel> authInfoList = AppModel.Instance.Login.AuthInfoList;

            if (authInfoList.Count == 0)
            {
                throw new System.InvalidOperationException();
            }

            AuthenticationType authType = authInfoList[0].AuthType;
            // The first entry's type is the reference that every other entry is checked against.
            this.ValidateAuthInfoList(authInfoList, authType);

            try
            {
                // The UniID login runs for every type that passes validation, including ObtatoId.
                new CallUniIDLogin().Execute(parameter);
            }
            catch
            {
                AppModel.Instance.Login.ClearResult();
                // throw; rethrows the original exception with its stack trace after the results
                // are cleared.
                throw;
            }
        }

        private void ValidateAuthInfoList(List<AuthInfoBaseModel> authInfoList, AuthenticationType authType)
        {
            if (authType == AuthenticationType.DefaultMSAccount)
            {
                throw new System.InvalidOperationException();
            }

            // For example, two ObtatoId entries throw here, while two entries of another shared
            // type pass. A DefaultMSAccount list has already been rejected above, whatever its
            // size.
            if (authType == AuthenticationType.ObtatoId && authInfoList.Count > 1)
            {
                throw new System.InvalidOperationException();
            }

            foreach (AuthInfoBaseModel authInfo in authInfoList)
            {
                if (authType != authInfo.AuthType)
                {
                    throw new System.InvalidOperationException();
                }
            }
        }
    }
}
