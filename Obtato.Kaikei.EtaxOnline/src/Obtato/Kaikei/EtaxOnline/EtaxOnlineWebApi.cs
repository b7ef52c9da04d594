/*
 * Builds and sends the boot-parameter POST and resolves the site URLs. Each send resolves the base
 * URL (a registry value under HKCU for the caller's inner version, otherwise a settable default),
 * fills a BootParamRequest, serializes it to JSON and then UTF-8, and passes a Request to
 * SendRequest. SendRequest turns success, HTTP errors, network failures and other exceptions into
 * a Response carrying a module ErrorCode instead of throwing. BootParamResult.Create then converts
 * that Response for the COM caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Authentication;
using log4net;
using Obtato.Kaikei.ExtService.Utility;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.EtaxOnline.DataType;

namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// e-Taxオンライン連携WEB APIのリクエスト実装クラス
    /// </summary>
    class EtaxOnlineWebApi
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog Log = Logger.Logger.GetLogger();


        /// <summary>
        /// e-TaxオンラインのデフォルトURL
        /// </summary>
        private string EtaxOnlineDefaultUrl { get; set; } = "https://etax-online.example/";


        /// <summary>
        /// e-Taxオンライン展開環境名のデフォルトのデフォルト値
        /// </summary>
        private string EtaxOnlineDefaultDeploymentEnvironment { get; set; } = "";


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="callerName">呼び出し元製品の製品名</param>
        /// <param name="callerVersion">呼び出し元製品のバージョン</param>
        /// <param name="callerInnerVersion">呼び出し元製品の内部バージョン</param>
        public EtaxOnlineWebApi(string callerName, string callerVersion, string callerInnerVersion)
        {
            // The name and version feed the product id and the User-Agent. The inner version
            // selects the registry key read for the URL and the environment.
            CallerProductName = callerName;
            CallerProductVersion = callerVersion;
            CallerInnerVersion = callerInnerVersion;
        }


        /// <summary>
        /// e-TaxオンラインシステムのデフォルトURLを設定する.
        /// </summary>
        /// <param name="url">e-TaxオンラインシステムのデフォルトURL</param>
        public void SetEtaxOnlineDefaultUrl(string url)
        {
            // The value is not checked. An empty string here makes GetEtaxOnlineBaseUrl return
            // null whenever the registry has no value, so sends return E0006.
            EtaxOnlineDefaultUrl = url;
        }


        /// <summary>
        /// e-TaxオンラインシステムのデフォルトURLを取得する
        /// </summary>
        /// <returns>e-TaxオンラインシステムのURL</returns>
        public string GetEtaxOnlineDefaultUrl()
        {
            return EtaxOnlineDefaultUrl;
        }


        /// <summary>
        /// e-Taxオンラインベース展開環境名を設定する
        /// </summary>
        /// <param name="env">展開環境名</param>
        public void SetEtaxOnlineDefaultDeploymentEnvironment(string env)
        {
            // BuildCustomerId uses this only when the registry has no environment value.
            EtaxOnlineDefaultDeploymentEnvironment = env;
        }


        /// <summary>
        /// e-Taxオンライン展開環境名のデフォルト値を取得する.
        /// </summary>
        /// <returns>展開環境名</returns>
        public string GetEtaxOnlineDefaultDeploymentEnvironment()
        {
            return EtaxOnlineDefaultDeploymentEnvironment;
        }


        /// <summary>
        /// 申告データ送信用ブートパラメータを送信する
        /// </summary>
        /// <param name="etaxGuid">利用GUID</param>
        /// <param name="xtx">作成済み帳票情報</param>
        public BootParamResult BootParam_ReportSend(
            int customerNumber,
            string etaxGuid,
            string[] xtx)
        {
            // リクエスト先のURL作成
            var url = CreateEtaxOnlineUrl("/api/boot-param");
            // A null URL means no base address is configured. Nothing is sent, and the result
            // carries E0006.
            if (string.IsNullOrEmpty(url))
            {
                return new BootParamResult(ErrorCode.E0006);
            }

            // リクエスト情報作成
            var request = Request.CreatePOST(url);
            // Matches the JSON body serialized below.
            request.ContentType = "application/json";

            // リクエストデータ作成
            var requestData = BootParamRequest.CreateReportSendMode(CallerProductId);
            // The customer id embeds the deployment environment. For example, number 42, an empty
            // environment and guid G give 0000042_G.
            requestData.CustomerId = BuildCustomerId(customerNumber, etaxGuid);
            // Each form string is encoded to UTF-8 and then to Base64. A null element would make
            // GetBytes throw, which is why the COM layer filters nulls out beforehand.
            var xtxBase64List = xtx.Select(s => Convert.ToBase64String(s.ToUTF8Bytes())).ToArray();
            // An empty list is sent as a null Xtx rather than an empty array.
            requestData.Xtx = xtxBase64List.Length > 0 ? xtxBase64List : null;

            // リクエストデータをJSON文字列化する
            var requestDataJson = JsonSerializer.Serialize(requestData);
            // リクエストデータ文字列をUTF-8エンコードバイト配列化しリクエスト情報に設定
            request.PostData = requestDataJson.ToUTF8Bytes();

            // The session GUID generated by the request object is returned whether or not the
            // server accepted it.
            return BootParamResult.Create(SendRequest(request), requestData.SessionGuid);
        }


        /// <summary>
        /// メッセージボックスモード設定用ブートパラメータを送信する
        /// </summary>
        /// <param name="etaxGuid">利用GUID</param>
        public BootParamResult BootParam_MessageBox(int customerNumber, string etaxGuid)
        {
            // リクエスト先のURL作成
            var url = CreateEtaxOnlineUrl("/api/boot-param");
            // Same E0006 short-circuit as the report-send path.
            if (string.IsNullOrEmpty(url))
            {
                return new BootParamResult(ErrorCode.E0006);
            }

            // リクエスト情報作成
            var request = Request.CreatePOST(url);
            request.ContentType = "application/json";

            // Message-box mode sends no form data.
            var requestData = BootParamRequest.CreateMessageBoxMode(CallerProductId);
            requestData.CustomerId = BuildCustomerId(customerNumber, etaxGuid);
            // リクエストデータをJSON文字列化する
            var requestDataJson = JsonSerializer.Serialize(requestData);
            // リクエストデータ文字列をUTF-8エンコードバイト配列化しリクエスト情報に設定
            request.PostData = requestDataJson.ToUTF8Bytes();

            return BootParamResult.Create(SendRequest(request), requestData.SessionGuid);
        }


        /// <summary>
        /// e-TaxオンラインのdnsかIPによるネットワークエラーの結果を返す.
        /// IP版はあるとしても利用しなくなる可能性が極めて小さいので無理に分けない。
        /// dns版も繋がらないdnsかもしれないし、IPが割り当てられていないかもしれないし、IPで繋がったとしても繋がらないdnsだと意味がないので、同じでいいでしょ。
        /// </summary>
        /// <param name="request">リクエスト情報</param>
        /// <param name="webException">WEB通信例外</param>
        /// <returns>レスポンス情報</returns>
        private Response CreateNetworkErrorResponse(Request request, WebException webException)
        {
            // Reached only for WebException statuses other than ProtocolError. ConnectFailure maps
            // to E1000, TrustFailure and SecureChannelFailure map to E1001, Timeout maps to E1002,
            // and any other status, such as NameResolutionFailure, maps to E1999.
            switch (webException.Status)
            {
                // 接続失敗
                case WebExceptionStatus.ConnectFailure:
                    // Responses built with this constructor keep StatusCode 0 and a null Content,
                    // so BootParamResult.Create never tries to parse a body for them.
                    return new Response(request, ErrorCode.E1000);

                // 証明書・セキュリティチャネルのエラー
                case WebExceptionStatus.TrustFailure:
                case WebExceptionStatus.SecureChannelFailure:
                    return new Response(request, ErrorCode.E1001);

                // タイムアウト
                case WebExceptionStatus.Timeout:
                    return new Response(request, ErrorCode.E1002);

                // その他一般的なエラー
                default:
                    return new Response(request, ErrorCode.E1999);
            }
        }

        /// <summary>
        /// e-TaxオンラインWebAPIのリクエスト結果
        /// </summary>
        /// <param name="request">リクエスト情報</param>
        /// <returns>リクエスト結果</returns>
        private Response SendRequest(Request request)
        {
            // The request is also built inside this try, so failures while writing the body are
            // handled the same way as failures from GetResponse. Every path returns a Response.
            try
            {
                // リクエスト送信
                var response = (HttpWebResponse) (CreateHttpRequest(request)).GetResponse();
                // Statuses that GetResponse does not raise as errors arrive here. The constructor
                // reads the body and derives the error code from the status.
                return new Response(request, WebExceptionStatus.Success, response);
            }
            catch (WebException we)
            {
                // ProtocolError means the server answered with an error status such as 400 or 500.
                // Any other status is a transport failure.
                if (we.Status != WebExceptionStatus.ProtocolError)
                {
                    Log.Error($"HttpWebResponse.GetResponseでネットワークエラーが発生しました: Message={we.Message}, WebExceptionStatus={we.Status}");
                    return CreateNetworkErrorResponse(request, we);
                }

                // レスポンスのキャスト
                if (!(we.Response is HttpWebResponse response))
                {
                    Log.Error("レスポンスがHTTPレスポンスではありません");
                    return new Response(request, we.Status, ErrorCode.UnexpectedNetworkError);
                }


                // The error body is still read, so 400 and 500 bodies can later be parsed for API
                // error codes.
                return new Response(request, we.Status, response);
            }
            catch (Exception ex)
            {
                Log.Error("HttpWebResponse.GetResponseで例外が発生しました: " + ex.Message);
                // Yields StatusCode 0 and empty Content with E0999.
                return new Response(request, WebExceptionStatus.UnknownError, ErrorCode.UnexpectedError);
            }
        }


        /// <summary>
        /// リクエスト情報からHTTPのリクエストを作成する
        /// </summary>
        /// <param name="requestInfo">[in] リクエスト情報</param>
        private WebRequest CreateHttpRequest(Request requestInfo)
        {
            // リクエストの生成
            var request = (HttpWebRequest)WebRequest.Create(requestInfo.Url);

            // リクエストメソッドの設定
            request.Method = requestInfo.Method;

            // ContentType
            request.ContentType = requestInfo.ContentType;

            // タイムアウト時間設定
            request.Timeout =  requestInfo.TimeoutSeconds * 1000;

            // プロキシ設定
            request.Proxy = WebUtility.GetWebProxy();


            // ユーザーエージェントの作成
            var assembly = Assembly.GetExecutingAssembly();
            var assemblyInformationalVersionAttributes = assembly.GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false);
            // Falls back to "0.0" when the assembly has no informational version attribute.
            var assemblyInformationalVersion = assemblyInformationalVersionAttributes != null && assemblyInformationalVersionAttributes.Length > 0 ? ((AssemblyInformationalVersionAttribute)assemblyInformationalVersionAttributes[0]).InformationalVersion : "0.0";
            // Example: product A, version 1.2 and informational version 3.4 give the User-Agent
            // A/1.2 EtaxOnline/3.4.
            request.UserAgent = $"{CallerProductName}/{CallerProductVersion} EtaxOnline/{assemblyInformationalVersion}";

            // TLS1.2に設定
            WebUtility.SetTLS12();

            // ポスト
            var postData = requestInfo.PostData;
            // Requests without a body skip writing. ContentLength has to be set before the request
            // stream is opened.
            if (!postData.IsNullOrEmpty())
            {
                request.ContentLength = postData.Length;
                // Opening the request stream starts the connection, so network errors can surface
                // here as well as in GetResponse.
                using (var requestStream = request.GetRequestStream())
                {
                    requestStream.Write(postData, 0, postData.Length);
                }
            }

            return request;
        }


        /// <summary>
        /// システム環境別e-TaxオンラインのURLを生成する
        /// </summary>
        /// <param name="apiPath">REST APIのパス名</param>
        /// <returns>e-TaxオンラインのURL文字列</returns>
        internal string CreateEtaxOnlineUrl(string apiPath)
        {
            var baseUrl = GetEtaxOnlineBaseUrl();
            // Null means no base URL is configured, and the send methods treat it as E0006.
            if (baseUrl == null)
            {
                return null;
            }
            // Resolution follows URI rules, so the leading slash in apiPath replaces any path in
            // the base. For example, a base ending in /app/ plus /api/boot-param gives just
            // /api/boot-param on the same host. A malformed base throws UriFormatException, which
            // the COM layer catches.
            return new Uri(new Uri(baseUrl), apiPath)?.ToString();
        }


        /// <summary>
        /// システム環境別e-TaxオンラインのベースURLを取得する
        /// </summary>
        /// <returns>e-TaxオンラインのベースURL文字列（未設定ならnull）</returns>
        internal string GetEtaxOnlineBaseUrl()
        {
            // The key is per inner version under HKCU, so different product versions can point at
            // different servers.
            var key = @"Software\Obtato\Kaikei\" + CallerInnerVersion;
            var valueName = "EtaxOnlineWebApiAddress";
            // e-TaxオンラインのURLはレジストリから取得する。レジストリに存在しない場合は本モジュールに定義された値を利用する。
            var etaxOnlineBaseUrl = RegistryManager.GetFromHKCU<string>(key, valueName, EtaxOnlineDefaultUrl);
            // An empty registry value or an empty default both yield null.
            return string.IsNullOrEmpty(etaxOnlineBaseUrl) ? null : etaxOnlineBaseUrl;
        }


        /// <summary>
        /// システム環境別e-Taxオンラインの展開環境名を返す。
        /// </summary>
        /// <returns>e-Taxオンライン展開環境名</returns>
        internal string GetEtaxOnlineDeploymentEnvironment()
        {
            // Unlike the base URL, an empty environment name is returned as it is.
            var key = @"Software\Obtato\Kaikei\" + CallerInnerVersion;
            var valueName = "EtaxOnlineDeploymentEnvironment";
            // e-Taxオンラインのベース展開環境名はレジストリから取得する。レジストリに存在しない場合は本モジュールに定義された値を利用する。
            return RegistryManager.GetFromHKCU<string>(key, valueName, EtaxOnlineDefaultDeploymentEnvironment);
        }


        /// <summary>
        /// システム環境別顧客番号を返す
        /// </summary>
        /// <param name="customerNumber">顧客番号（打ち込み番号）</param>
        /// <param name="etaxGuid">e-TaxGUID</param>
        /// <returns>顧客番号</returns>
        internal string BuildCustomerId(int customerNumber, string etaxGuid)
        {
            // Read from the registry on every call; the value is not cached.
            var envName = GetEtaxOnlineDeploymentEnvironment();
            // The number is zero-padded to seven digits and the environment name comes before the
            // underscore. For example, 42, stg and G give 0000042stg_G. Numbers longer than seven
            // digits are printed in full.
            return $"{customerNumber:0000000}{envName}_{etaxGuid}";
        }


        /// <summary>
        /// リクエスト情報
        /// </summary>
        internal class Request
        {
            /// <summary>
            /// リクエスト先
            /// </summary>
            public string Url { get; set; }


            /// <summary>
            /// コンテンツタイプ
            /// </summary>
            public string ContentType { get; set; }


            /// <summary>
            /// メソッド
            /// HTTP.MethodTypeで定義された文字列（大文字・小文字に気を付ける）
            /// </summary>
            public string Method { get; set; }


            /// <summary>
            /// POSTデータ
            /// </summary>
            public byte[] PostData { get; set; }

            /// <summary>
            /// タイムアウト(s)
            /// </summary>
            public int TimeoutSeconds { get; set; } = WebUtility.RequestTimeoutSeconds;


            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="url">リクエスト先</param>
            /// <param name="method">リクエストメソッド</param>
            public Request(string url, string method)
            {
                Url = url;
                Method = method;
            }


            /// <summary>
            /// POSTのリクエスト情報を生成する
            /// </summary>
            /// <param name="url">リクエスト先</param>
            /// <returns>POSTのリクエスト情報</returns>
            public static Request CreatePOST(string url)
            {
                // The caller fills ContentType and PostData afterwards, and the timeout defaults
                // to WebUtility.RequestTimeoutSeconds.
                return new Request(url, WebUtility.MethodType.POST);
            }
        }


        /// <summary>
        /// レスポンス情報
        /// </summary>
        internal class Response
        {
            /// <summary>
            /// リクエスト情報
            /// </summary>
            public Request Request { get; set; }


            /// <summary>
            /// WEB通信ステータス
            /// </summary>
            public WebExceptionStatus ExceptionStatus { get; set; }


            /// <summary>
            /// HTTP通信ステータス
            /// </summary>
            public int StatusCode { get; set; }


            /// <summary>
            /// Content
            /// </summary>
            public string Content { get; set; }

            /// <summary>
            /// モジュールのエラーコード
            /// </summary>
            public ErrorCode ErrorCode { get; set; }

            /// <summary>
            /// コンストラクタ（通信失敗用）
            /// </summary>
            public Response(Request request, ErrorCode errorCode)
            {
                Request = request;
                ErrorCode = errorCode;
            }


            /// <summary>
            /// コンストラクタ（通信失敗用）
            /// </summary>
            public Response(Request request, WebExceptionStatus webExceptionStatus, ErrorCode errorCode)
            {
                Request = request;
                ExceptionStatus = webExceptionStatus;
                // Failure responses get StatusCode 0 and empty Content, so only ErrorCode carries
                // the outcome.
                StatusCode = 0;
                ErrorCode = errorCode;
                Content = "";
            }


            /// <summary>
            /// コンストラクタ（通信成功用）
            /// </summary>
            public Response(Request request, WebExceptionStatus webExceptionStatus, HttpWebResponse httpResponse)
            {
                Request = request;

                ExceptionStatus = webExceptionStatus;
                StatusCode = (int)httpResponse.StatusCode;
                // Derives the module code from the HTTP status. For example, 201 gives NoError and
                // 404 gives E1404.
                ErrorCode = GetErrorCode(httpResponse.StatusCode);

                using (var responseStream = httpResponse.GetResponseStream())
                using (var contentReader = new StreamReader(responseStream, System.Text.Encoding.UTF8))
                {
                    // The body is decoded as UTF-8 whatever charset the response declares.
                    Content = contentReader.ReadToEnd();
                }
            }


            public T ToDataObject<T>() where T : class, new()
            {
                try
                {
                    // Content may be empty or not JSON, and any deserialization exception makes
                    // this return null.
                    return JsonSerializer.Deserialize<T>(Content);
                }
                catch (Exception ex)
                {
                    Log.Error("レスポンスのデシリアライズで例外が発生しました: $" + ex.Message);
                    return null;
                }
            }
        }


        /// <summary>
        /// WEBのステータスコードからe-Taxオンラインのエラーコードに変換する
        /// ステータスコードのバリエーションによってマッピング(正常終了以外は全部案内へ)
        /// </summary>
        /// <param name="httpStatusCode">WEBのステータスコード</param>
        /// <returns>e-Taxオンラインのエラーコード</returns>
        private static ErrorCode GetErrorCode(HttpStatusCode httpStatusCode)
        {
            // 正常終了
            if (httpStatusCode == HttpStatusCode.Created)
            {
                // Only 201 Created counts as success.
                return ErrorCode.NoError;
            }

            // e-TaxオンラインのErrorCodeを400や500に+1000した値を規定しているので、そのまま利用する
            int errorCode = (int)httpStatusCode + 1000;
            // 存在しないエラーコードが返ってきたらマッピングせず、開発漏れの扱いとする
            if (!Enum.IsDefined(typeof(ErrorCode), errorCode))
            {
                // Example: 200 gives 1200, which is not defined, so the result is E1999. 429 gives
                // 1429, which is defined as E1429.
                return ErrorCode.UnexpectedNetworkError;
            }

            return (ErrorCode)errorCode;
        }


        //************************ プロパティ ************************ 


        /// <summary>
        /// 呼び出し元製品の製品名
        /// </summary>
        private string CallerProductName { get; set; }


        /// <summary>
        /// 呼び出し元製品のバージョン
        /// </summary>
        private string CallerProductVersion { get; set; }


        /// <summary>
        /// 呼び出し元製品の呼び出し元識別情報（製品名＋バージョン）
        /// </summary>
        private string CallerProductId
        {
            // Plain concatenation with no separator. For example, name A and version 1.2 give
            // A1.2, which is sent as productId.
            get { return CallerProductName + CallerProductVersion; }
        }


        /// <summary>
        /// 呼び出し元製品の内部バージョン
        /// </summary>
        private string CallerInnerVersion { get; set; }
    }
}
