using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Security.Policy;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// プロセスドメインで型を生成するための経路です（<see cref="Activator"/>が実装します）。
    /// </summary>
    public interface IActivator
    {
        ObjectHandle CreateInstance(string assemblyName, string typeName);
        ObjectHandle CreateInstance(string assemblyName, string typeName, object[] activationAttributes);
        ObjectHandle CreateInstance(string assemblyName, string typeName, bool ignoreCase, BindingFlags bindingAttr, Binder binder, object[] args, CultureInfo culture, object[] activationAttributes, Evidence securityAttributes);
        object CreateInstanceAndUnwrap(string assemblyName, string typeName);
        object CreateInstanceAndUnwrap(string assemblyName, string typeName, object[] activationAttributes);
        object CreateInstanceAndUnwrap(string assemblyName, string typeName, bool ignoreCase, BindingFlags bindingAttr, Binder binder, object[] args, CultureInfo culture, object[] activationAttributes, Evidence securityAttributes);
    }
}
