/*
 * Enum description attribute whose text is a resource key. The first read of Description looks up
 * the key in the static ResourceManager of the given resources type, using that type's Culture,
 * and keeps the result for later reads.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Obtato.App.Atena.FriendlyEnumValues
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    sealed class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        readonly Type _resourcesType;
        bool _isLocalized;

        public LocalizableDescriptionAttribute(string description, Type resourcesType)
            : base(description)
        {
            _resourcesType = resourcesType;
        }

        public override string Description
        {
            get
            {
                // _isLocalized is set before the lookup, so it runs at most once. If
                // ResourceManager is null the key stays as the description, and a key that is not
                // found yields null, which EnumToFriendlyNameConverter turns back into the enum
                // name. If InvokeMember throws, the flag is still unset, so the next read tries
                // again.
                if (!_isLocalized)
                {
                    var resourceManager = _resourcesType.InvokeMember("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[0]) as ResourceManager;
                    var resourceCulture = _resourcesType.InvokeMember("Culture", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty, null, null, new object[0]) as CultureInfo;

                    _isLocalized = true;

                    if (resourceManager != null)
                    {
                        DescriptionValue = resourceManager.GetString(DescriptionValue, resourceCulture);
                    }
                }
                return DescriptionValue;
            }
        }
    }
}
