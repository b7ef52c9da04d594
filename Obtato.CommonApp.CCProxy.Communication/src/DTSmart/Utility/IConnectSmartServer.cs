using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using System.Windows;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility
{
    /// <summary>
    /// ConnectSmartServer の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IConnectSmartServer
    {
        InitialAccountingSettingResponse InitialAccountingSetting(string accessToken, string url, string jsonDataPath, bool companyCheckFlag = false, Version kaikeiVersion = null);
        void DispBrowser(IntPtr handle, Guid pollingKey, Guid jigyoshoToken, int? pageId);
        SmartResponseBase InitialBumonSetting(String accessToken, String bumonDataPath);
        SmartResponseBase RequestStayData(string accessToken, Guid jigyoshoToken, string startDate, string endDate, ref StayDataState status);
        SmartDealingsHistoryDto RequestDownloadDealingsResult(string accessToken, Guid jigyoshoToken, ref StayDataState status);
        SmartDealingsHistoryDto RequestDealingsHistory(string accessToken, Guid jigyoshoToken);
        SmartResponseBase PostStayDealings(String accessToken, Guid jigyoshoToken, Guid pollingKey, string startDate, string endDate);
    }
}
