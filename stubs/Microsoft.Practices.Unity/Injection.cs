// Stand-in for Unity 2 (Microsoft.Practices.Unity): injection members and the attributes that
// choose a constructor and mark properties to inject.
using System;
using System.Linq;
using System.Reflection;

namespace Microsoft.Practices.Unity
{
    /// <summary>Configuration given with a type registration, telling how to build that type.</summary>
    public abstract class InjectionMember
    {
        internal abstract void Apply(Type implementationType, UnityContainer.Registration registration);
    }

    /// <summary>
    /// Builds the registered type through the public constructor whose parameters take the given values,
    /// in order; the values are passed as they are.
    /// </summary>
    public class InjectionConstructor : InjectionMember
    {
        private readonly object[] _values;

        public InjectionConstructor(params object[] parameterValues)
        {
            _values = parameterValues ?? new object[0];
        }

        internal override void Apply(Type implementationType, UnityContainer.Registration registration)
        {
            var ctor = implementationType.GetConstructors().FirstOrDefault(c => Matches(c.GetParameters()));
            if (ctor == null)
            {
                throw new InvalidOperationException(string.Format(
                    "Type {0} has no public constructor taking {1} value(s) of the given types.", implementationType, _values.Length));
            }
            registration.Constructor = ctor;
            registration.ConstructorValues = _values;
        }

        private bool Matches(ParameterInfo[] parameters)
        {
            if (parameters.Length != _values.Length) return false;
            for (int i = 0; i < parameters.Length; i++)
            {
                var type = parameters[i].ParameterType;
                var value = _values[i];
                if (value == null ? type.IsValueType && Nullable.GetUnderlyingType(type) == null : !type.IsInstanceOfType(value))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>Marks the constructor the container builds through, in place of the one with most parameters.</summary>
    [AttributeUsage(AttributeTargets.Constructor)]
    public sealed class InjectionConstructorAttribute : Attribute
    {
    }

    /// <summary>Marks a property the container sets, after construction, to the object resolved for its type.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DependencyAttribute : Attribute
    {
    }
}
