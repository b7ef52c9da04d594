/*
 * Adds an extension method that reports whether a UserInfoAccessRight holds user information.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    /// <summary>
    /// ﾕｰｻﾞｰ情報ｱｸｾｽ権限情報DefｸﾗｽのExtension集
    /// </summary>
    public static class UserInfoAccessRightExtension
    {
        /// <summary>
        /// ﾕｰｻﾞｰ情報ｱｸｾｽ権限情報Defｸﾗｽの会社にひもづくﾕｰｻﾞｰが1つ以上存在するか
        /// </summary>
        /// <param name="userInfo">ﾕｰｻﾞｰ情報ｱｸｾｽ権限情報Defｸﾗｽ</param>
        /// <returns>true:存在する, false:存在しない</returns>
        public static bool IsProductRegistration(this UserInfoAccessRight userInfo)
        {
            // This may be called on a null reference; the result is true exactly when UserInfo is
            // not null, and its contents are never examined.
            if (userInfo == null || userInfo.UserInfo == null)
            {
                return false;
            }
            return true;
        }
    }
}
