using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Net;
using System.Windows;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// ConnectPollingServer の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IConnectPollingServer
    {
        PollingResult IssuePollingkey(string accessToken,string targetService, string effectTime);
        PollingResult Polling(Guid pollingKey);
        PollingResult Cancel(string accessToken,Guid pollingKey);
        PollingResult Download(string accessToken, Guid pollingKey);
    }
}
