/*
 * Holds the login ID and password used to pre-fill the login dialog; the workflow builds it from a
 * caller-supplied ID or from stored user data.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Login
{
    public class LoginParams
    {
        #region コンストラクタ
        public LoginParams(string obtatoID, string password)
        {
            ObtatoID = obtatoID;
            Password = password;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// ログインID
        /// </summary>
        public string ObtatoID { get; set; }

        /// <summary>
        /// パスワード
        /// </summary>
        public string Password { get; set; }
        #endregion
    }
}
