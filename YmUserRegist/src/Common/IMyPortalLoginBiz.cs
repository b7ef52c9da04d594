using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate;

namespace Obtato.UserRegistration.Common
{
    /// <summary>
    /// マイポータルログインのインターフェースです。
    /// </summary>
    public interface IMyPortalLoginBiz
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
