using System;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Login;
using Obtato.UserRegistration.Suggestion.Log;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// Signs the user in to the customer portal, reusing an access token already available at
    /// startup when there is one.
    /// </summary>
    public class MyPortalLogin : IMyPortalLogin
    {
        public MyPortalLogin()
        {
        }

        /// <summary>
        /// Returns true on sign-in success and false when the sign-in reports failure;
        /// other exceptions propagate to the caller.
        /// </summary>
        public bool Execute(string obtatoID, string password, bool savePass, IntPtr parent)
        {
            try
            {
                // The shared user manager must hold the credentials before the token check and the
                // dialog run, since both work from that singleton.
                MCUserManagerSigleton.Instance.ObtatoID = obtatoID;
                MCUserManagerSigleton.Instance.Password = password;
                MCUserManagerSigleton.Instance.SavePassword = savePass;

                using (var getAccessTokenFile = new GetAccessTokenFromMMF())
                {
                    // Only when no valid token can be read is the interactive sign-in run (login
                    // dialog with the ID filled in, then progress dialog), blocking on the parent.
                    if (getAccessTokenFile.Execute().Status != CommonApp.CCProxy.Communication.DataDef.StatusType.Success)
                    {
                        var pdManager = new LoginWorkflow();

                        if (pdManager.Execute(parent, obtatoID))
                        {
                            Logger.Instance.Info(new MaintenanceCode(61900, 8), "マイポータルログイン 成功", null);
                            return true;
                        }
                        else
                        {
                            Logger.Instance.Error(new MaintenanceCode(61900, 2007), "マイポータルログイン 失敗", pdManager.LoginException);
                            return false;
                        }
                    }
                    else
                    {
                        // A token was already present, so the startup sign-in is counted as
                        // success without contacting the portal.
                        Logger.Instance.Info(new MaintenanceCode(61900, 9), "マイポータルログイン（起動時ログイン） 成功", null);
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
