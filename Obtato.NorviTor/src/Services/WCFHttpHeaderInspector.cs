/*
 * Client message inspector that stamps outgoing WCF HTTP requests with a ClientVersion header and,
 * when a token was given, a Bearer Authorization header, and that captures the X-Access-Token
 * header from replies. The version string is built once per process by the static initializer,
 * from ClientVersion.Instance when it supplies both a module name and version info, otherwise from
 * the entry or executing assembly. RequestToken is fixed at construction, while ResponseToken is
 * overwritten by each reply carrying an HTTP response property, so it should be read after the
 * call completes.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Obtato.IxroTo.BizLogic.Client;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// WCFのHTTPヘッダ調整調整クラスです。
    /// </summary>
    internal class WCFHttpHeaderInspector : IClientMessageInspector
    {
        /// <summary>
        /// リクエストで送出する予定のクライアントバージョン文字列を取得します。
        /// </summary>
        private static readonly string ClientVersionHeaderValue = CreateClientVersionHeaderValue();

        /// <summary>
        /// リクエストトークンを取得します。
        /// </summary>
        /// <value>リクエストトークン。</value>
        public string RequestToken { get; private set; }

        /// <summary>
        /// レスポンストークンを取得します。
        /// </summary>
        /// <value>レスポンストークン。</value>
        public string ResponseToken { get; private set; }

        /// <summary>
        /// <see cref="WCFHttpHeaderInspector" /> クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="onetimeToken">ワンタイムトークン。</param>
        public WCFHttpHeaderInspector(string onetimeToken)
        {
            this.RequestToken = onetimeToken;
        }

        #region IClientMessageInspector メンバ

        /// <summary>
        /// サーバーとの通信を行う前に、クライアント アプリケーションにメッセージを渡します。
        /// </summary>
        /// <param name="request">要求メッセージへの参照。</param>
        /// <param name="channel">WCF クライアント オブジェクト チャンネル。</param>
        /// <returns>
        /// 追加の関連状態データが格納されているオブジェクト。このオブジェクトは、<see cref="AfterReceiveReply"/> メソッドの <c>correlationState</c> パラメータに渡されます。 相関のための状態データが不要の場合は、Null 参照を返すことができます。
        /// </returns>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            HttpRequestMessageProperty reqMsgProp = null;
            // An HTTP property already attached to the message is reused so headers set elsewhere
            // survive; otherwise a new one is registered under the name WCF reads HTTP headers
            // from.
            if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
            {
                reqMsgProp = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];
            }
            else
            {
                reqMsgProp = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, reqMsgProp);
            }

            // 送出リクエストにクライアントのバージョン文字列を付加します。
            reqMsgProp.Headers["ClientVersion"] = ClientVersionHeaderValue;

            // リクエストトークンを付加します。
            if (!string.IsNullOrEmpty(this.RequestToken))
            {
                // The header value is "Bearer " followed by the token; a null or empty token sends
                // no Authorization header at all.
                reqMsgProp.Headers["Authorization"] =
                    string.Format("{0} {1}", "Bearer", this.RequestToken);
            }

            // No correlation state is needed, because AfterReceiveReply reads only the reply
            // itself.
            return null;
        }

        /// <summary>
        /// サーバーからのメッセージ応答を受け取った後、クライアント側でメッセージを処理します。
        /// </summary>
        /// <param name="reply">送受信メッセージ</param>
        /// <param name="correlationState">相関状態データ。</param>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // A reply with no HTTP response property leaves ResponseToken at its previous value.
            if (reply.Properties.ContainsKey(HttpResponseMessageProperty.Name))
            {
                var respMsgProp = (HttpResponseMessageProperty)reply.Properties[HttpResponseMessageProperty.Name];
                // If the header is absent the collection indexer returns null, so ResponseToken
                // becomes null rather than keeping an older token.
                this.ResponseToken = respMsgProp.Headers["X-Access-Token"];
            }
        }

        #endregion

        private static string CreateClientVersionHeaderValue()
        {
            try
            {
                string productName;
                FileVersionInfo versionInfo;

                var moduleInfo = ClientVersion.Instance;
                // ClientVersion is used only when both its module name and its version info are
                // present; if either is missing, the assembly's own name and file version are used
                // instead.
                if (!string.IsNullOrEmpty(moduleInfo.ModuleName) && moduleInfo.ModuleVersionInfo != null)
                {
                    productName = moduleInfo.ModuleName;
                    versionInfo = moduleInfo.ModuleVersionInfo;
                }
                else
                {
                    // GetEntryAssembly can return null, for example when the process was started
                    // from unmanaged code, hence the fallback below.
                    var entryAssemble = Assembly.GetEntryAssembly();
                    if (entryAssemble == null)
                    {
                        // エントリアセンブリが取得できない場合は実行中のアセンブリを使用します。
                        entryAssemble = Assembly.GetExecutingAssembly();
                    }
                    productName = entryAssemble.GetName().Name;
                    versionInfo = FileVersionInfo.GetVersionInfo(entryAssemble.Location);
                }

                return string.Format(
                    "{0}@{1}.{2}.{3}",
                    productName,
                    versionInfo.FileMajorPart,
                    versionInfo.FileMinorPart,
                    versionInfo.FileBuildPart);
            }
            catch
            {
                // This method runs inside a static field initializer, so any exception escaping
                // here would make the whole type fail to initialize; an empty header value is sent
                // instead.
                return string.Empty;
            }
        }
    }
}
