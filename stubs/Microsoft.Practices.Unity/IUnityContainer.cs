// Stand-in for Unity 2 (Microsoft.Practices.Unity): the container interface, with the generic and
// shorter forms the callers use as members of the interface itself (some callers name the
// interface fully qualified, with no using of the namespace).
using System;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// A dependency-injection container: holds type mappings, instances and lifetimes, and builds objects.
    /// </summary>
    public interface IUnityContainer : IDisposable
    {
        /// <summary>The container this one was created from, or null for a root container.</summary>
        IUnityContainer Parent { get; }

        /// <summary>
        /// Maps <paramref name="from"/> (under <paramref name="name"/>) to <paramref name="to"/>. The lifetime
        /// and injection members apply to <paramref name="to"/> under the same name.
        /// </summary>
        IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers);
        IUnityContainer RegisterType(Type from, Type to, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers);
        IUnityContainer RegisterType<TFrom, TTo>(params InjectionMember[] injectionMembers) where TTo : TFrom;
        IUnityContainer RegisterType<TFrom, TTo>(string name, params InjectionMember[] injectionMembers) where TTo : TFrom;
        IUnityContainer RegisterType<TFrom, TTo>(LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) where TTo : TFrom;
        IUnityContainer RegisterType<TFrom, TTo>(string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) where TTo : TFrom;
        IUnityContainer RegisterType<T>(LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers);

        /// <summary>
        /// Registers an existing object for <paramref name="t"/> under <paramref name="name"/>; with no lifetime
        /// given, the container keeps it (and disposes it with itself).
        /// </summary>
        IUnityContainer RegisterInstance(Type t, string name, object instance, LifetimeManager lifetime);
        IUnityContainer RegisterInstance(Type t, string name, object instance);
        IUnityContainer RegisterInstance(Type t, object instance);
        IUnityContainer RegisterInstance<TInterface>(TInterface instance);
        IUnityContainer RegisterInstance<TInterface>(TInterface instance, LifetimeManager lifetimeManager);
        IUnityContainer RegisterInstance<TInterface>(string name, TInterface instance);
        IUnityContainer RegisterInstance<TInterface>(string name, TInterface instance, LifetimeManager lifetimeManager);

        /// <summary>Returns the object for <paramref name="t"/> under <paramref name="name"/>, building it when needed.</summary>
        object Resolve(Type t, string name);
        object Resolve(Type t);
        T Resolve<T>();
        T Resolve<T>(string name);

        /// <summary>Creates a container whose unregistered keys fall back to this one.</summary>
        IUnityContainer CreateChildContainer();
    }
}
