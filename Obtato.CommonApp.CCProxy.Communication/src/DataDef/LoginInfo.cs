/*
 * Groups a login result: the caller sets the token holder and the access-right response, and user
 * ID, login ID, status code and user info are derived from the response on each read.
 */
namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// ログイン情報
    /// </summary>
    public class LoginInfo 
    {
        /// <summary>
        /// トークン情報(アクセストークン、ID連携トークン)
        /// </summary>
        public TokenInfo TokenInfo { get; set; }

        /// <summary>
        /// ユーザID
        /// </summary>
        public string UserId
        {
            get
            {
                // Reads through UserInfo, so it yields null when either the response or its
                // user_info is missing.
                if (UserInfo == null) return null;
                return UserInfo.UserId;
            }
        }

        /// <summary>
        /// ログインID
        /// </summary>
        public string ObtatoId
        {
            get
            {
                if (UserInfo == null) return null;
                return UserInfo.ObtatoId;
            }
        }
        /// <summary>
        /// ステータスコード
        /// </summary>
        public int StatusCode
        {
            get 
            {
                // Returns 0 when there is no response or when status_code is not an integer: "200"
                // gives 200, while "abc" or null give 0, because TryParse sets code to 0 on
                // failure.
                if (UserInfoAccessRight == null) return 0;
                int code = 0;
                int.TryParse(UserInfoAccessRight.StatusCode, out code);
                return code;
            }
        }
        /// <summary>
        /// ユーザ情報
        /// </summary>
        public UInfoAR UserInfo
        {
            get 
            {
                if (UserInfoAccessRight == null) return null;
                return UserInfoAccessRight.UserInfo;
            }
        }

        /// <summary>
        /// ユーザ情報 (アクセス権独自)
        /// </summary>
        public UserInfoAccessRight UserInfoAccessRight { get; set; }
    }

}
