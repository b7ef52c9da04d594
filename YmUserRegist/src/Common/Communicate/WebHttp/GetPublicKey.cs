/*
 * Fetches public key information: Execute sends a GET with an empty body through CallJBoss to the
 * address given by ServiceURL, then turns the returned JSON into a GetPublicKeyResponseDto. The
 * address is read through the inherited registry helper each time ServiceURL is accessed. Failures
 * are written to debug output and rethrown, with CDWebException handled in its own branch ahead of
 * the general one, so callers receive either a parsed response or an exception.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Properties;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    /// <summary>
    /// 公開鍵情報取得クラス
    /// </summary>
    public class GetPublicKey : WebHttpComBase, IGetPublicKey
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GetPublicKey()
        {
        }

        /// <summary>
        /// 公開鍵情報取得処理
        /// </summary>
        /// <returns>公開鍵情報取得結果</returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public GetPublicKeyResponseDto Execute()
        {
            System.Diagnostics.Debug.WriteLine("GetPublicKey.Execute Enter.");
            // Everything from the request to deserialization sits inside this try, so a failure in
            // the call or in JSON parsing reaches one of the two handlers below.
            try
            {
                // 戻り値の作成
                GetPublicKeyResponseDto ret = new GetPublicKeyResponseDto();

                // JBOSSと通信をする。
                using (CallJBoss cj = new CallJBoss())
                {
                    // JSONでRequest情報をリクエスト，レスポンス
                    string json_revi =
                        cj.Execute(
                            this.ServiceURL,
                            Resources.ContentType_Form_UrlEncoded,
                            Resources.Method_Get,
                            string.Empty);

                    // Jsonからオブジェクトを作成
                    ret = JsonUtility.ToClassData<GetPublicKeyResponseDto>(json_revi);
                }
                System.Diagnostics.Debug.WriteLine("GetPublicKey.Execute Exit.");
                return ret;
            }
            catch (CommonApp.CCProxy.Communication.Communicate.WebHttp.CDWebException ex)
            {
                // This branch must come before the general Exception handler, because C# rejects a
                // catch for a base type placed ahead of one for a derived type.
                System.Diagnostics.Debug.WriteLine("CommonApp.CCProxy.Communication.Communicate.WebHttp.CDWebException" + ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                throw ex;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("GetPublicKey.Execute" + ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// 公開鍵情報取得URL
        /// </summary>
        protected override string ServiceURL
        {
            // The registry call receives the key, the value name, and a URL formed by appending
            // the public-key path resource to the root resource, e.g. root "A" and path "B" give
            // "AB".
            get
            {
                // 公開鍵情報取得URLを取得する。
                return registry.GetFromHKLM(
                    Obtato.UserRegistration.Properties.Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_GetPublicKeyURL,
                    string.Format("{0}{1}", Resources.ServiceURLRoot_izumo, Resources.GetPublicKeyURL));
            }
        }
    }
}
