/*
 * Uploads a rule data file to a Smart API endpoint, reading the stream into memory and posting it
 * with the access token as form-urlencoded data within the Smart API timeout. The JSON reply
 * becomes a SmartResponse, and exceptions reach the caller.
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
    /// ルールデータ送信する処理（※スマートAPI）
    /// </summary>
    public class UploadRuleData : WebHttpComBase
    {
       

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
                // The URL is read from HKLM through the base class's registry helper, with the
                // rule data resource URL as the third argument.
                return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL, Resources.Registry_RuleData, Resources.RuleDataURL);
            }
        }

        /// <summary>
        /// ルールデータ送信する処理
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="fs">HTTP-Headerで送信するファイル</param>
        /// <returns>返信結果</returns>
        public SmartResponse Execute(string accessToken, FileStream fs)
        {
            try
            {
                // The client is disposed after the response has been converted.
                using (CallJBoss jboss = new CallJBoss())
                {
                    // The file is read whole into memory from the stream's current position, and
                    // its length must fit in an int.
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
                // Rethrows unchanged, so a network or parse failure propagates to the caller.
                throw;
            }
        }
    }
}
