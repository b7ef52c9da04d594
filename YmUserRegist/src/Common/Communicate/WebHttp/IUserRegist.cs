using Obtato.UserRegistration.Common.Communicate.DataDef;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// ユーザー登録用のインターフェースです。
    /// </summary>
    public interface IUserRegist
    {
        /// <summary>
        /// 登録処理を実行します。
        /// </summary>
        /// <param name="request">登録リクエストDTO</param>
        /// <returns>登録情報レスポンスDTO</returns>
        UserRegistrationResponseDto Execute(URRequestDto request);
    }
}
