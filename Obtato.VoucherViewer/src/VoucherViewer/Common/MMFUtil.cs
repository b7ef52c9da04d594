/*
 * Fetches the access token through GetAccessTokenFromMMF and returns an empty string when the
 * result status is not OK, so callers must treat empty as "no token".
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;

namespace Obtato.VoucherViewer.Common
{
    internal class MMFUtil
    {
        /// <summary>
        /// アクセストークンの取得
        /// </summary>
        /// <returns>アクセストークン</returns>
        public static string GetAccessToken()
        {
            var accessToken = string.Empty;

            // The reader is disposed right after its single Execute call.
            using (var getAccessTokenFromMMF = new GetAccessTokenFromMMF())
            {
                var sIfResult = getAccessTokenFromMMF.Execute();
                if (sIfResult.Status == StatusType.OK)
                {
                    accessToken = sIfResult.AccessToken;
                }
            }

            return accessToken;
        }
    }
}
