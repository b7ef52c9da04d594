/*
 * Posts a prepared string as JSON to the system inventory service and parses the reply into a
 * CollectorResponseDto. The URL comes from the registry through ServiceURL, and every request uses
 * a timeout read once for the log API.
 */
using System.Text;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// システムインベントリ REST API クラス
    /// </summary>
    public class Collector : WebHttpComBase, ICollector
    {
        #region inner field

        /// <summary>
        /// Read once when the type is initialized and shared by all instances, so a later change to
        /// the source value is not seen by this process.
        /// </summary>
        private static readonly int TimeoutSec = WebProxyUtility.GetTimeoutLogAPI();

        #endregion

        /// <summary>
        /// interface ICollector method
        /// </summary>
        /// <param name="sendData"></param>
        /// <returns></returns>
        public CollectorResponseDto Execute(string sendData)
        {
            // The body is sent as UTF-8 bytes; a null sendData makes GetBytes throw
            // ArgumentNullException before any request is made.
            var postByte = Encoding.UTF8.GetBytes(sendData);
            // The connector is disposed once the response text has been parsed.
            using (var connector = new CallJBoss())
            {
                return JsonUtility.ToClassData<CollectorResponseDto>(connector.Execute(
                        ServiceURL,    // Web　API の URL パス
                        Resources.ContentType_Json,     // HTTP 送信用メディアタイプ
                        Resources.Method_Post,      // HTTP メソッド
                        postByte            // HTTP 本体に含める送信データ
                        , TimeoutSec));
            }
        }

        /// <summary>
        /// URL取得しながら、抽象メソッドをオーバーライドする
        /// </summary>
        protected override string ServiceURL
        {
            get
            {
                // The URL is read from HKLM using the debug-service key and collector value names
                // from Resources. The built-in URL, formed by joining CollectorURLRoot and
                // CollectorURL, is passed as the third argument.
                return registry.GetFromHKLM(
                    Resources.RegistryKey_DebugServiceURL
                    , Resources.Registry_CollectorURL
                    , $"{Resources.CollectorURLRoot}{Resources.CollectorURL}");
            }
        }
    }
}
