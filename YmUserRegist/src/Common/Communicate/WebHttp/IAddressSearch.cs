using Obtato.UserRegistration.Common.Communicate.DataDef;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// 住所検索のインターフェースです。
    /// </summary>
    public interface IAddressSearch
    {
        /// <summary>
        /// 住所検索を実行します。
        /// </summary>
        /// <param name="post"></param>
        /// <returns></returns>
        AddressSearchResponseDto Execute(string post);
    }
}
