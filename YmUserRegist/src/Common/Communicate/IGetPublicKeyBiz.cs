using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.WebHttp;

namespace Obtato.UserRegistration.Common.Communicate
{
    /// <summary>
    /// 公開鍵のインターフェースです。
    /// </summary>
    public interface IGetPublicKeyBiz
    {
        /// <summary>
        /// 公開鍵を取得します。
        /// </summary>
        /// <returns></returns>
        GetPublicKeyResultInfo Execute();
    }
}
