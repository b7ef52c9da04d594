using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// ShowWebHelp の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IShowWebHelp : IDisposable
    {
        String CCPath { get; set; }
        WebHelpShowResult Execute(IntPtr parent, string productExeFullPath, int helpID);
        List<string> GetCustomerNumberList(object productInfoHelper, MethodInfo miInitialize, string[] exepaths);
        string GenerateUrl4ChatSupport(string url, List<string> customerList, string uniqUserID);
    }
}
