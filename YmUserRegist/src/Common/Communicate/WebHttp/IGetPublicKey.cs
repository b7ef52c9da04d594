using Obtato.UserRegistration.Common.Communicate.DataDef;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// 公開鍵のインターフェースです。
    /// </summary>
    public interface IGetPublicKey
    {
        /// <summary>
        /// 公開鍵を取得します。
        /// </summary>
        /// <returns></returns>
        GetPublicKeyResponseDto Execute();
    }
}
