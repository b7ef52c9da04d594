using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.WebHttp;
using Obtato.UserRegistration.Model;

namespace Obtato.UserRegistration.Common.Communicate
{
    /// <summary>
    /// ユーザー登録用のインターフェースです。
    /// </summary>
    public interface IUserRegistBiz
    {
        /// <summary>
        /// 登録処理を実行します。
        /// </summary>
        /// <param name="registration"></param>
        /// <param name="modulus"></param>
        /// <param name="exponent"></param>
        /// <returns></returns>
        UserRegistrationResultInfo Execute(int RegisterFlag, InputModel registration, string modulus, string exponent);
    }
}
