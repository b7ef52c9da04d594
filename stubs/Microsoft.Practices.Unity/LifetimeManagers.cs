// Stand-in for Unity 2 (Microsoft.Practices.Unity): lifetime managers (transient and container-controlled).
using System;

namespace Microsoft.Practices.Unity
{
    /// <summary>
    /// Decides how long a built object is kept: the container asks it for a kept object before building one.
    /// </summary>
    public abstract class LifetimeManager
    {
        /// <summary>The kept object, or null when a new one has to be built.</summary>
        public abstract object GetValue();

        /// <summary>Keeps a newly built or registered object.</summary>
        public abstract void SetValue(object newValue);
    }

    /// <summary>Keeps nothing: every resolve builds a new object.</summary>
    public class TransientLifetimeManager : LifetimeManager
    {
        public override object GetValue()
        {
            return null;
        }

        public override void SetValue(object newValue)
        {
        }
    }

    /// <summary>
    /// Keeps one object for the life of the container that holds the registration (a singleton), and
    /// disposes it with that container.
    /// </summary>
    public class ContainerControlledLifetimeManager : LifetimeManager, IDisposable
    {
        private object _value;

        public override object GetValue()
        {
            return _value;
        }

        public override void SetValue(object newValue)
        {
            _value = newValue;
        }

        public void Dispose()
        {
            var disposable = _value as IDisposable;
            _value = null;
            if (disposable != null)
            {
                disposable.Dispose();
            }
        }
    }
}
