/*
 * Shared HTTP settings for EtaxOnlineWebApi: a 60-second default timeout, method and content-type
 * constants, forcing TLS 1.2, and loading a proxy by reflection from a library next to this
 * assembly. SetTLS12 and GetWebProxy log and continue on failure instead of throwing, so a request
 * proceeds with the existing protocol setting or with no proxy.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using log4net;
using Obtato.Kaikei.Logger;

namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// WEB通信関連のユーティリティ
    /// </summary>
    class WebUtility
    {
        /// <summary>
        /// ロガー
        /// </summary>
        private static readonly ILog Log = Logger.Logger.GetLogger();


        /// <summary>
        /// リクエストのタイムアウト時間(s)
        /// </summary>
        public static readonly int RequestTimeoutSeconds = 60;


        /// <summary>
        /// プロキシモジュールのパス名
        /// </summary>
        private static readonly string YmStartupProxyDll = "YmStartupProxy.dll";


        /// <summary>
        /// HTTP Protocol Method
        /// </summary>
        public class MethodType
        {
            /// <summary>
            /// Upper-case strings, the form HttpWebRequest.Method is given.
            /// </summary>
            public const string GET = "GET";
            public const string POST = "POST";
            public const string PUT = "PUT";
        }


        /// <summary>
        /// HTTP Protocol ContentType
        /// </summary>
        public class ContentType
        {
            /// <summary>APIリクエスト時に利用(POST)</summary>
            public const string FormUrlEncoded = @"application/x-www-form-urlencoded";  // パラメータがQueryString形式になる
            /// <summary>APIリクエスト時・APIレスポンス時に利用(GET)</summary>
            public const string Json = @"application/json";
        }


        /// <summary>
        /// TLS1.2を設定する
        /// （.NET Frameworkのバージョンに依存）
        /// </summary>
        public static void SetTLS12()
        {
            // .NET Framework 4.0 以降かどうかを確認する
            try
            {
                // ServicePointManager.SecurityProtocol is process-wide. This assignment replaces
                // the protocol setting for every connection in the process, and it runs again
                // before every request.
                ServicePointManager.SecurityProtocol = SecurityProtocolTypeExtensions.Tls12;
            }
            catch (Exception ex)
            {
                Log.Error("TLS1.2の設定で例外が発生しました。既定のプロトコル設定で続行します: " + ex.Message);
            }
        }


        /// <summary>
        /// プロキシを取得する
        /// </summary>
        /// <returns>プロキシ（取得できなければnull）</returns>
        public static IWebProxy GetWebProxy()
        {
            try
            {
                // 本モジュールと同じフォルダのYmStartupProxy.dllを読み込むパス
                var assemblyDirectoryName = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // The library is looked up next to this assembly, not on the normal probing path.
                var assemblyPath = Path.Combine(assemblyDirectoryName, YmStartupProxyDll);

                // A missing file throws FileNotFoundException, which is handled below. If the type
                // or method is not found, the chained call fails on null and the general handler
                // catches it. A result that is not an IWebProxy becomes null through the as cast.
                var assembly = Assembly.LoadFrom(assemblyPath);

                // プロキシの取得
                return assembly
                        .GetType("Obtato.YmActivateProxy.Managed.StartupProxy")
                        .GetMethod("GetWebProxy")
                        .Invoke(null, new object[] { true, false })
                        as IWebProxy;
            }
            catch (FileNotFoundException)
            {
                Log.Error("プロキシモジュールの読み込みに失敗しました。プロキシ設定なしで続行します。");
                // Assigning null to HttpWebRequest.Proxy disables proxying entirely rather than
                // falling back to a system proxy.
                return null;
            }
            catch (Exception ex)
            {
                Log.Error("プロキシ設定の取得で例外が発生しました。プロキシ設定なしで続行します: " + ex.Message);
                return null;
            }
        }
    }
}
