using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using System.Collections.Generic;
using System.Reflection;
using System;
using System.Windows.Threading;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    /// <summary>
    /// SmartSettingBiz の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface ISmartSettingBiz
    {
        bool IsLicenseAuth { get; }
        bool IsUserRegistration { get; }
        bool IsKaikeiAE { get; }
        BnsInfoMypage BnsInfo { get; }
        UserBnsDataList UserBnsDataList { get; }
        DestList DestList { get; }
        void ReadLicenseAuth();
        string ReadAccessToken(IntPtr parentHandle, Dispatcher dispatcher);
        void RequestUserInfo(string accessToken);
        bool ReadKaikeiAE();
        bool ValidateAuthCustomerNumber();
        bool ValidateAuthCustomerNumber(string targetNum, List<string> userInfoNumList);
        SmartInitialAccountingResult.ResultType SendSmartInitialAccounting(string accessToken, string jsonDatapath);
        SmartInitialAccountingResult.ResultType SendSmartInitialBumonSetting(string accessToken, string bumonDataPath);
        List<Office> RequestAccessibleSmartArea(string accessToken);
        bool IsMakeBnsInfo();
        bool IsRegistKaikeiCustomerNumber();
        bool IsPapUser();
        bool HasBusinessShareGroup(bool isPap);
        void DeleteSmartArea(string accessToken, string companyToken);
        bool ShareSettingSmartArea(string accessToken, string companyToken, string bnsDataId, bool tryFlg);
        void ReleaseSmartArea(string accessToken, string companyToken, string bnsDataId);
        List<string> ExtractKaikeiAccountNumber();
    }
}
