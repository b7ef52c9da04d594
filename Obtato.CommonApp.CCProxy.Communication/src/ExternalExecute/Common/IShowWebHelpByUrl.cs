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
    /// ShowWebHelpByUrl の公開メンバーを表すインターフェースです。
    /// </summary>
    public interface IShowWebHelpByUrl : IDisposable
    {
        WebHelpShowResult Execute(IntPtr parent, string url);
    }
}
