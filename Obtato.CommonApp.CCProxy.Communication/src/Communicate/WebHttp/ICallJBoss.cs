using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Net;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp
{
    /// <summary>
    /// CallJBossBase, CallJbossCrossDomain の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ICallJBoss : IDisposable
    {
        string Execute(string url, string contentType, string method, byte[] postData);
        string Execute(string url, string contentType, string method, string accessToken);
        string Execute(string url, string contentType, string method, string accessToken, byte[] postData);
        WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData);
        string Execute(string url, string contentType, string method, byte[] postData, int timeoutSec);
        string Execute(string url, string contentType, string method, string accessToken, int timeoutSec);
        string Execute(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec);
        WebResponse GetWebResponse(string url, string contentType, string method, string accessToken, byte[] postData, int timeoutSec);
    }
}
