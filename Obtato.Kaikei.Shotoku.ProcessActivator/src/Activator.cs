/*
 * Lets callers in another process or AppDomain create objects inside the domain where this
 * instance lives. Every overload passes its arguments unchanged to the method of the same name on
 * AppDomain.CurrentDomain. Because the class derives from MarshalByRefObject, a caller holding a
 * remote reference runs these calls here, so the type is resolved and constructed in this domain.
 * The overloads that return an ObjectHandle leave unwrapping to the caller, while the Unwrap
 * overloads return the object itself or a proxy to it.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Security.Policy;

namespace Obtato.Kaikei.Shotoku.ProcessActivator
{
    /// <summary>
    /// AppDomainで型を生成するための経路を提供するクラスです。
    /// </summary>
    public class Activator : MarshalByRefObject, IActivator
    {
        /// <summary>
        /// Returning null gives the remoting object an infinite lease, so a client's proxy stays
        /// usable however long it sits idle.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }

        public ObjectHandle CreateInstance(string assemblyName, string typeName)
        {
            return AppDomain.CurrentDomain.CreateInstance(assemblyName, typeName);
        }
        public ObjectHandle CreateInstance(string assemblyName, string typeName, object[] activationAttributes)
        {
            return AppDomain.CurrentDomain.CreateInstance(assemblyName, typeName, activationAttributes);
        }
        public ObjectHandle CreateInstance(string assemblyName, string typeName, bool ignoreCase, BindingFlags bindingAttr, Binder binder, object[] args, CultureInfo culture, object[] activationAttributes, Evidence securityAttributes)
        {
            return AppDomain.CurrentDomain.CreateInstance(assemblyName, typeName, ignoreCase, bindingAttr, binder, args, culture, activationAttributes, securityAttributes);
        }
        public object CreateInstanceAndUnwrap(string assemblyName, string typeName)
        {
            return AppDomain.CurrentDomain.CreateInstanceAndUnwrap(assemblyName, typeName);
        }
        public object CreateInstanceAndUnwrap(string assemblyName, string typeName, object[] activationAttributes)
        {
            return AppDomain.CurrentDomain.CreateInstanceAndUnwrap(assemblyName, typeName, activationAttributes);
        }
        public object CreateInstanceAndUnwrap(string assemblyName, string typeName, bool ignoreCase, BindingFlags bindingAttr, Binder binder, object[] args, CultureInfo culture, object[] activationAttributes, Evidence securityAttributes)
        {
            return AppDomain.CurrentDomain.CreateInstanceAndUnwrap(assemblyName, typeName, ignoreCase, bindingAttr, binder, args, culture, activationAttributes, securityAttributes);
        }
    }
}
