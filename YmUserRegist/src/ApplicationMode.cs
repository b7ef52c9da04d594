using System.Windows;
using System.Runtime.Serialization.Json;
using Obtato.UserRegistration.Model;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Common.Communicate;

namespace Obtato.UserRegistration
{
    /// <summary>
    /// マイポータルモードを表す列挙型です。
    /// </summary>
    enum ApplicationMode
    {
        /// <summary>
        /// ユーザー登録
        /// </summary>
        UserRegistration,

        /// <summary>
        /// ログイン候補
        /// </summary>
        LoginSuggest
    }
}
