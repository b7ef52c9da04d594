using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Common.Communicate.WebHttp;

namespace Obtato.UserRegistration.Common.Communicate
{
    /// <summary>
    /// 住所検索のインターフェースです。
    /// </summary>
    public interface IAddressSearchBiz
    {
        /// <summary>
        /// 住所検索を実行します。
        /// </summary>
        /// <param name="post"></param>
        /// <returns></returns>
        AddressSearchResultInfo Execute(string post);
    }
}
