/*
 * Builds a UniIDAuthInfoOld at login by copying status, access token, error details and the
 * user-info-type flag one by one into a new object.
 */
using Obtato.CommonApp.CCProxy.Communication;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ログイン時の変換処理共通クラス
    /// </summary>
    public class ConvertUniIDAuthInfo
    {
        /// <summary>
        /// A null authInfo throws NullReferenceException on the first property read.
        /// </summary>
        public static UniIDAuthInfoOld Convert(UniIDAuthInfo authInfo)
        {
            var newInfo = new UniIDAuthInfoOld();
            newInfo.Status = authInfo.Status;
            newInfo.AccessToken = authInfo.AccessToken;

            newInfo.ErrorInfo = authInfo.ErrorInfo;
            newInfo.ErrorType = authInfo.ErrorType;
            newInfo.IsUserInfoType2 = authInfo.IsUserInfoType2;

            return newInfo;
        }
    }
}
