/*
 * Fetches an address search result: Execute puts the post value into the URL from ServiceURL,
 * sends a GET through a CallJBoss client, and turns the JSON reply into an
 * AddressSearchResponseDto. ServiceURL is read again on every call, so a registry change applies
 * to the next request.
 */
using System;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Properties;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// Extends WebHttpComBase by supplying the endpoint through its ServiceURL override.
    /// </summary>
    public class AddressSearch : WebHttpComBase, IAddressSearch
    {

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddressSearch() { }

        #endregion

        #region IAddressSearch メンバ

        /// <summary>
        /// post is inserted into the URL template as {0} with no encoding.
        /// </summary>
        public AddressSearchResponseDto Execute(string post) {

            try
            {
                AddressSearchResponseDto responseDto = new AddressSearchResponseDto();

                // The using block disposes the client once the request and parsing finish,
                // including when either throws.
                using (var cJboss = new CallJBoss())
                {
                    // サーバに渡すパラメータを設定
                    string reqURI = string.Format(ServiceURL, post);

                    // This is a GET with an empty body, so all input travels in the URL built
                    // above.
                    string responseString = cJboss.Execute(reqURI, Resources.ContentType_Form_UrlEncoded, Resources.Method_Get, string.Empty);

                    // 受け取ったパラメータをオブジェクトに設定し、返す
                    responseDto = JsonUtility.ToClassData<AddressSearchResponseDto>(responseString);
                }

                return responseDto;
            }

            catch (CDWebException cdwe)
            {
                throw cdwe;
            }

            catch (Exception e)
            {
                // Any other failure, such as a JSON parse error, reaches the caller with its type
                // unchanged.
                throw e;
            }
        }

        #endregion

        protected override string ServiceURL
        {
            // The registry value under HKLM overrides the URL; without it the built-in root plus
            // path is used.
            get { return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_AddressSearchURL, string.Format("{0}{1}", Resources.ServiceURLRoot_auth, Resources.AddressSearchURL)); }
        }
    }
}
