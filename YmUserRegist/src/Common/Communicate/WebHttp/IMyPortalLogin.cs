using Obtato.UserRegistration.Common.Communicate.DataDef;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// マイポータルログインのインターフェースです。
    /// </summary>
    public interface IMyPortalLogin
    {
        /// <summary>
        /// マイポータルのログインを実行します。
        /// </summary>
        /// <param name="obtatoID"></param>
        /// <param name="password"></param>
        /// <param name="savePass"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        bool Execute(string obtatoID, string password, bool savePass, System.IntPtr parent);
    }
}
