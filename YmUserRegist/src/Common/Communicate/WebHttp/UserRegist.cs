/*
 * Sends a user registration: Execute serializes the URRequestDto to a JSON byte array, POSTs it
 * with the JSON content type through CallJBoss to ServiceURL, and deserializes the reply into a
 * UserRegistrationResponseDto. Both the request and the response JSON are pretty-printed to debug
 * output. The address is read from the registry helper on each access, and errors inside the
 * exchange are written to debug output and rethrown.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Properties;

namespace Obtato.UserRegistration.Common.Communicate.WebHttp
{
    public class UserRegist : WebHttpComBase, IUserRegist
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UserRegist()
        {
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        public UserRegistrationResponseDto Execute(URRequestDto request)
        {
            System.Diagnostics.Debug.WriteLine("UserRegist.Execute Enter.");
            // Serialization runs before the try block, so an exception here skips the debug
            // logging below and reaches the caller directly.
            byte[] json_rise = JsonUtility.ToJsonByteArray<URRequestDto>(request);

            // Request json
            System.Diagnostics.Debug.WriteLine(JsonUtility.FormatJsonString(System.Text.Encoding.UTF8.GetString(json_rise)));

            try
            {
                // 戻り値の作成
                UserRegistrationResponseDto ret = new UserRegistrationResponseDto();

                // JBOSSと通信をする。
                using (CallJBoss cj = new CallJBoss())
                {
                    // JSONでRequest情報をリクエスト，レスポンス
                    string json_revi =
                        cj.Execute(
                            this.ServiceURL,
                            Resources.ContentType_Json,
                            Resources.Method_Post, json_rise);

                    // Response json
                    System.Diagnostics.Debug.WriteLine(
                        JsonUtility.FormatJsonString(json_revi));

                    // Jsonからオブジェクトを作成
                    ret = JsonUtility.ToClassData<UserRegistrationResponseDto>(json_revi);
                }
                System.Diagnostics.Debug.WriteLine("UserRegist.Execute Exit.");
                return ret;
            }
            catch (CommonApp.CCProxy.Communication.Communicate.WebHttp.CDWebException ex)
            {
                // Caught ahead of the general handler because C# does not allow a base-type catch
                // to precede a derived one; both branches rethrow.
                System.Diagnostics.Debug.WriteLine("CommonApp.CCProxy.Communication.Communicate.WebHttp.CDWebException" + ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                throw ex;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("UserRegist.Execute" + ex.Message);
                System.Diagnostics.Debug.WriteLine(ex.StackTrace);
                throw ex;
            }
        }

        /// <summary>
        /// ユーザー登録URL
        /// </summary>
        protected override string ServiceURL
        {
            // Same pattern as GetPublicKey: the key, the user registration value name, and the
            // root URL with the registration path appended are handed to the registry helper.
            get
            {
                // ユーザー登録URLを取得する。
                return registry.GetFromHKLM(
                    Obtato.UserRegistration.Properties.Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_UserRegistrationURL,
                    string.Format("{0}{1}", Resources.ServiceURLRoot_izumo, Resources.UserRegistrationURL));
            }
        }
    }
}
