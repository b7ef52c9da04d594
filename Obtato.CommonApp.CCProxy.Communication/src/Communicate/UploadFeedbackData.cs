/*
 * Uploads a feedback data file to a Smart API endpoint. The whole stream is read into a byte array
 * and posted with the access token and a form-urlencoded content type through CallJBoss, with the
 * configured Smart API timeout. The JSON reply is converted to a SmartResponse, and any exception
 * reaches the caller.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System;
using System.IO;
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// フィードバックデータ送信する処理
    /// </summary>
    public class UploadFeedbackData : WebHttpComBase
    {
        /// <summary>
        /// Contains  API name
        /// </summary>
        public static readonly string APIName = "API10510";
        /// <summary>
        /// Contains OK statuscode
        /// </summary>
        public static readonly string StatusCode_OK = "2xx";

        /// <summary>
        /// Contains 応答タイムアウト秒数
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutSmartAPI();

        /// <summary>
        /// サービスURLを取得する。
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                // The URL comes from the base class's registry helper reading HKLM, with the
                // feedback resource URL passed as the third argument.
                return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_FeedbackData, Resources.FeedbackDataURL);
            }
        }

        /// <summary>
        /// フィードバックデータ送信する処理
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="fs">HTTP-Headerで送信するファイル</param>
        /// <returns>返信結果</returns>
        public SmartResponse Execute(string accessToken, FileStream fs)
        {
            try
            {
                // The CallJBoss client is disposed after the response has been parsed.
                using (CallJBoss jboss = new CallJBoss())
                {
                    // The whole file is buffered in memory, starting from the stream's current
                    // position; the cast to int requires the length to fit in an int.
                    byte[] binaryData = new byte[fs.Length];
                    fs.Read(binaryData, 0, (int)fs.Length);

                    return JsonUtility.ToClassData<SmartResponse>
                        (
                           jboss.Execute
                           (
                             ServiceURL,
                             Resources.ContentType_Form_UrlEncoded,
                             Resources.Method_Post,
                             accessToken,
                             binaryData,
                             TimeoutSec
                         )
                        );
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so callers handle every failure themselves.
                throw;
            }
        }
    }
}
