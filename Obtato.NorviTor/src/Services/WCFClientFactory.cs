/*
 * Builds a WCF client for a given proxy type at run time, attaches the one-time token behavior and
 * a security header, and invokes one named service method on it. ExecuteService sets TLS 1.2,
 * picks transport security from the URL scheme, and optionally applies the timeout from the
 * network settings. It then creates the client by reflection, sets the process-wide default web
 * proxy, and hands the call to DistributeService. DistributeService opens an operation context on
 * the client's channel so the security header reaches the outgoing message, invokes the method,
 * and pairs the result with the token the behavior captured. Errors are logged with one code per
 * kind and rethrown, and Close is called only after a call that did not throw.
 */
using System;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.Proxy;
using Obtato.IxroTo.Log;
using Obtato.YmUtil;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// WCFクライアントのインスタンスを生成して、サービスを呼び出す機能を提供します。
    /// </summary>
    public static class WCFClientFactory
    {
        /// <summary>
        /// ネットワーク設定ダイアログのタイムアウト設定で上書きするかどうか(デフォルト：上書き)
        /// </summary>
        public static bool IsUseNetworkSettingTimeout { get; set; }
        /// <summary>
        /// プロキシの情報を固定パスから設定するかどうか(デフォルト：一般設定ファイルから)
        /// </summary>
        public static bool UseProxyFile { get; set; }

        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly Logger log = new Logger();

        /// <summary>
        /// サービスを実行する。
        /// </summary>
        /// <param name="url">サービスのURL</param>
        internal static ServiceResponse ExecuteService<TClient>(string url, string methodName, object request, string onetimeToken = null)
        {

            //サーバー通信が発生するのでTLS1.2を設定
            SecurityProtocolUtil.SetTLS12();

            //バインディングを作成する
            Uri uri = new Uri(url);
            // Transport security is used only when the scheme is "https"; an http URL gets no
            // security. Uri.Scheme is always lower case, so letter case in the URL does not change
            // the choice.
            BasicHttpBinding binding
                = new BasicHttpBinding((uri.Scheme == "https") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            // When false, the binding keeps its default send timeout. When true, the GetTimeoutSec
            // value in seconds replaces it; for example, 30 gives a SendTimeout of 00:00:30. Only
            // SendTimeout is changed.
            if (IsUseNetworkSettingTimeout)
            {
                TimeSpan timeout = new TimeSpan(0, 0, NetworkSettingRegistry.GetTimeoutSec());
                binding.SendTimeout = timeout;
            }

            //エンドポイントを作成する
            EndpointAddress endpoint = new EndpointAddress(url);

            //クライアントを作成して、サービスを呼び、メソッドを実行して仕事終わり。
            Type clientType = typeof(TClient);

            // methodName must be the exact name of a public method on the proxy type, and
            // GetMethod throws AmbiguousMatchException if that name is overloaded. The type also
            // needs a constructor that takes a Binding and an EndpointAddress.
            MethodInfo mi = clientType.GetMethod(methodName);
            // The client is created before the behavior is added because the behavior goes on this
            // instance's Endpoint. The onetimeToken, which may be null, goes into that behavior,
            // and DistributeService reads the server's token back from the same behavior.
            object client = Activator.CreateInstance(clientType, new object[] { binding, endpoint });

            //プロパティを作成する
            var behavior = new WCFHttpHeaderBehavior(onetimeToken);
            ((ServiceEndpoint)clientType.GetProperty("Endpoint").GetValue(client)).EndpointBehaviors.Add(behavior);

            //プロキシ情報を取得してデフォルトに適用する
            WebRequest.DefaultWebProxy = ProxyConfig.GetProxy(uri.Scheme == "https", UseProxyFile);

            //セキュリティトークンをセットする
            MessageHeader header = MessageHeader.CreateHeader("OptionalHeader", "http://www.w3.org/", WCFSecurityToken.GetToken());

            //サーバーアクセスログを記録
            log.ServerAccessLog(url, methodName);
            ServiceResponse response;
            // Catch order matters: TimeoutException and ServerTooBusyException are tested before
            // the general handler, so each kind logs its own maintenance code. Each is rethrown
            // unchanged, so callers see the original exception type.
            try
            {
                //サービスを実行する
                response = DistributeService(request, mi, client, header, behavior);
            }
            catch (TimeoutException e)
            {
                log.Error(new MaintenanceCode(40502), "通信タイムアウトです。", e);
                throw;
            }
            catch (ServerTooBusyException e)
            {
                log.Error(new MaintenanceCode(40505), "サーバービジーです。", e);
                throw;
            }
            catch (Exception e)
            {
                log.Error(new MaintenanceCode(40503), "ネットワーク接続に失敗しました。", e);
                throw;
            }

            //クローズはクライアントで自前で実行する
            mi = clientType.GetMethod("Close");
            // Reached only when DistributeService returned without throwing.
            mi.Invoke(client, null);

            return response;
        }

        /// <summary>
        /// クライアントの送信メッセージにヘッダーを設定し、サービスを実行する。
        /// </summary>
        private static ServiceResponse DistributeService(object request, MethodInfo methodInfo, object client, MessageHeader header, WCFHttpHeaderBehavior behavior)
        {
            //内部チャネルを取得する
            var innerChannel = client.GetType().GetProperty("InnerChannel", BindingFlags.Public | BindingFlags.Instance);
            // Without a public InnerChannel property, no header can be set and the service method
            // is not invoked. The empty ServiceResponse has a null Response and a null token.
            if (innerChannel == null)
            {//NOTE：取得できない時はわからない
                return new ServiceResponse();
            }
            var channel = innerChannel.GetValue(client, null) as IClientChannel;
            // Returns the same empty result when the channel is not an IClientChannel; the service
            // is not called in either case.
            if (channel == null)
            {//NOTE：同上
                return new ServiceResponse();
            }
            // The scope makes OperationContext.Current refer to this channel, so the header added
            // below goes on this call's outgoing message. The scope is disposed when the call
            // ends.
            using (new OperationContextScope(channel))
            {
                try
                {
                    //サービス・サーバーに送られるメッセージにセキュリティーIDを設定する
                    OperationContext.Current.OutgoingMessageHeaders.Add(header);
                    // Reflection wraps any exception from the service method in
                    // TargetInvocationException. The catch below unwraps it and throws the inner
                    // exception, so the handlers in ExecuteService see the real type.
                    var genericResult = methodInfo.Invoke(client, new Object[] { request });
                    // A null ResponseToken and an empty one both become string.Empty, so
                    // OnetimeToken is never null once a call gets this far.
                    string token = string.Empty;
                    if (!String.IsNullOrEmpty(behavior.ResponseToken)) {
                        token = behavior.ResponseToken;
                    }
                    
                    return new ServiceResponse
                    {
                        Response = genericResult,
                        OnetimeToken = token,
                    };
                }
                catch (TargetInvocationException exception)
                {
                    //サービス実行時のエラーはターゲットの例外になるので、その中のインナーエラーをそのまま投げる
                    throw exception.InnerException;
                }
            }
        }
    }
}
