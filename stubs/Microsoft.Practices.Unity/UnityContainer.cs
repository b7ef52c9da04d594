// Stand-in for Unity 2 (Microsoft.Practices.Unity): the container. Keeps registrations by (type, name),
// builds objects through their constructor (the [InjectionConstructor] one, the one an
// InjectionConstructor names, or else the one with most parameters, resolving each parameter),
// sets [Dependency] properties, and keeps objects as their lifetime manager says. Child containers
// look up what they don't hold in their parent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Microsoft.Practices.Unity
{
    public class UnityContainer : IUnityContainer
    {
        /// <summary>What is registered for one (type, name) key.</summary>
        internal class Registration
        {
            /// <summary>The type a resolve of this key builds instead, or null.</summary>
            public Type MapTo;
            public LifetimeManager Lifetime;
            /// <summary>Constructor and values chosen by an InjectionConstructor, or null.</summary>
            public ConstructorInfo Constructor;
            public object[] ConstructorValues;
        }

        private readonly UnityContainer _parent;
        private readonly object _sync;
        private readonly Dictionary<KeyValuePair<Type, string>, Registration> _registrations = new Dictionary<KeyValuePair<Type, string>, Registration>();
        private readonly List<UnityContainer> _children = new List<UnityContainer>();
        private bool _disposed;

        public UnityContainer()
            : this(null)
        {
        }

        private UnityContainer(UnityContainer parent)
        {
            _parent = parent;
            _sync = parent == null ? new object() : parent._sync;
        }

        public IUnityContainer Parent
        {
            get { return _parent; }
        }

        public IUnityContainer RegisterType(Type from, Type to, string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            if (to == null) throw new ArgumentNullException("to");
            from = from ?? to;
            lock (_sync)
            {
                if (from != to)
                {
                    GetOrAdd(from, name).MapTo = to;
                }
                var target = GetOrAdd(to, name);
                if (lifetimeManager != null)
                {
                    target.Lifetime = lifetimeManager;
                }
                foreach (var member in injectionMembers ?? new InjectionMember[0])
                {
                    member.Apply(to, target);
                }
            }
            return this;
        }

        public IUnityContainer RegisterInstance(Type t, string name, object instance, LifetimeManager lifetime)
        {
            if (t == null) throw new ArgumentNullException("t");
            lifetime = lifetime ?? new ContainerControlledLifetimeManager();
            lifetime.SetValue(instance);
            lock (_sync)
            {
                var registration = GetOrAdd(t, name);
                registration.MapTo = null;
                registration.Lifetime = lifetime;
            }
            return this;
        }

        public object Resolve(Type t, string name)
        {
            if (t == null) throw new ArgumentNullException("t");
            Registration mapping;
            lock (_sync)
            {
                mapping = Find(t, name);
            }
            if (mapping == null && (t == typeof(IUnityContainer) || t == typeof(UnityContainer)))
            {
                return this;
            }
            var target = mapping != null && mapping.MapTo != null ? mapping.MapTo : t;
            Registration registration;
            lock (_sync)
            {
                registration = target == t ? mapping : Find(target, name);
            }
            var lifetime = registration == null ? null : registration.Lifetime;
            if (lifetime == null)
            {
                return Build(target, name, registration);
            }
            // One object per lifetime manager: the build runs under its lock, so two threads never
            // build a second singleton.
            lock (lifetime)
            {
                var existing = lifetime.GetValue();
                if (existing != null)
                {
                    return existing;
                }
                var built = Build(target, name, registration);
                lifetime.SetValue(built);
                return built;
            }
        }

        public IUnityContainer RegisterType(Type from, Type to, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            return RegisterType(from, to, null, lifetimeManager, injectionMembers);
        }

        public IUnityContainer RegisterType<TFrom, TTo>(params InjectionMember[] injectionMembers) where TTo : TFrom
        {
            return RegisterType(typeof(TFrom), typeof(TTo), null, null, injectionMembers);
        }

        public IUnityContainer RegisterType<TFrom, TTo>(string name, params InjectionMember[] injectionMembers) where TTo : TFrom
        {
            return RegisterType(typeof(TFrom), typeof(TTo), name, null, injectionMembers);
        }

        public IUnityContainer RegisterType<TFrom, TTo>(LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) where TTo : TFrom
        {
            return RegisterType(typeof(TFrom), typeof(TTo), null, lifetimeManager, injectionMembers);
        }

        public IUnityContainer RegisterType<TFrom, TTo>(string name, LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers) where TTo : TFrom
        {
            return RegisterType(typeof(TFrom), typeof(TTo), name, lifetimeManager, injectionMembers);
        }

        public IUnityContainer RegisterType<T>(LifetimeManager lifetimeManager, params InjectionMember[] injectionMembers)
        {
            return RegisterType(typeof(T), typeof(T), null, lifetimeManager, injectionMembers);
        }

        public IUnityContainer RegisterInstance(Type t, string name, object instance)
        {
            return RegisterInstance(t, name, instance, null);
        }

        public IUnityContainer RegisterInstance(Type t, object instance)
        {
            return RegisterInstance(t, null, instance, null);
        }

        public IUnityContainer RegisterInstance<TInterface>(TInterface instance)
        {
            return RegisterInstance(typeof(TInterface), null, instance, null);
        }

        public IUnityContainer RegisterInstance<TInterface>(TInterface instance, LifetimeManager lifetimeManager)
        {
            return RegisterInstance(typeof(TInterface), null, instance, lifetimeManager);
        }

        public IUnityContainer RegisterInstance<TInterface>(string name, TInterface instance)
        {
            return RegisterInstance(typeof(TInterface), name, instance, null);
        }

        public IUnityContainer RegisterInstance<TInterface>(string name, TInterface instance, LifetimeManager lifetimeManager)
        {
            return RegisterInstance(typeof(TInterface), name, instance, lifetimeManager);
        }

        public object Resolve(Type t)
        {
            return Resolve(t, null);
        }

        public T Resolve<T>()
        {
            return (T)Resolve(typeof(T), null);
        }

        public T Resolve<T>(string name)
        {
            return (T)Resolve(typeof(T), name);
        }

        public IUnityContainer CreateChildContainer()
        {
            var child = new UnityContainer(this);
            lock (_sync)
            {
                _children.Add(child);
            }
            return child;
        }

        /// <summary>Disposes the child containers and the objects held by this container's lifetimes.</summary>
        public void Dispose()
        {
            List<IDisposable> owned;
            lock (_sync)
            {
                if (_disposed) return;
                _disposed = true;
                owned = _children.Cast<IDisposable>()
                    .Concat(_registrations.Values.Select(r => r.Lifetime).OfType<IDisposable>().Distinct())
                    .ToList();
                _children.Clear();
                _registrations.Clear();
                if (_parent != null) _parent._children.Remove(this);
            }
            foreach (var item in owned)
            {
                // A container registered as an instance in itself is not disposed twice.
                var lifetime = item as LifetimeManager;
                if (lifetime != null && lifetime.GetValue() == this) continue;
                item.Dispose();
            }
        }

        private Registration GetOrAdd(Type t, string name)
        {
            var key = new KeyValuePair<Type, string>(t, name);
            Registration registration;
            if (!_registrations.TryGetValue(key, out registration))
            {
                registration = new Registration();
                _registrations.Add(key, registration);
            }
            return registration;
        }

        private Registration Find(Type t, string name)
        {
            var key = new KeyValuePair<Type, string>(t, name);
            for (var container = this; container != null; container = container._parent)
            {
                Registration registration;
                if (container._registrations.TryGetValue(key, out registration))
                {
                    return registration;
                }
            }
            return null;
        }

        private object Build(Type t, string name, Registration registration)
        {
            if (t.IsInterface || t.IsAbstract || t.ContainsGenericParameters || t.IsPointer || t.IsByRef)
            {
                throw new InvalidOperationException(string.Format(
                    "Resolution of {0} (name \"{1}\") failed: it is not registered and cannot be constructed.", t, name));
            }
            ConstructorInfo ctor;
            object[] args;
            if (registration != null && registration.Constructor != null)
            {
                ctor = registration.Constructor;
                args = registration.ConstructorValues;
            }
            else
            {
                ctor = SelectConstructor(t);
                args = ctor.GetParameters().Select(p => Resolve(p.ParameterType, null)).ToArray();
            }
            object instance;
            try
            {
                instance = ctor.Invoke(args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
            foreach (var property in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                var dependency = (DependencyAttribute)Attribute.GetCustomAttribute(property, typeof(DependencyAttribute));
                if (dependency != null && property.CanWrite && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(instance, Resolve(property.PropertyType, null), null);
                }
            }
            return instance;
        }

        private static ConstructorInfo SelectConstructor(Type t)
        {
            var ctors = t.GetConstructors();
            var marked = ctors.Where(c => c.IsDefined(typeof(InjectionConstructorAttribute), false)).ToList();
            if (marked.Count > 1)
            {
                throw new InvalidOperationException(string.Format("Type {0} has more than one [InjectionConstructor].", t));
            }
            if (marked.Count == 1)
            {
                return marked[0];
            }
            if (ctors.Length == 0)
            {
                throw new InvalidOperationException(string.Format("Type {0} has no public constructor.", t));
            }
            var most = ctors.Max(c => c.GetParameters().Length);
            var greediest = ctors.Where(c => c.GetParameters().Length == most).ToList();
            if (greediest.Count > 1)
            {
                throw new InvalidOperationException(string.Format(
                    "Type {0} has several public constructors with {1} parameters; mark one with [InjectionConstructor].", t, most));
            }
            return greediest[0];
        }
    }
}
