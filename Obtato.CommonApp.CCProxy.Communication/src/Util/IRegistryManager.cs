/*
 * Declares typed registry reads: single values from HKCU or HKLM with a caller-supplied default,
 * or a dictionary keyed by string.
 */
using System.Collections.Generic;

namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    public interface IRegistryManager
    {
        T GetFromHKCU<T>(string key, string valueName, T defaultValue);

        T GetFromHKLM<T>(string key, string valueName, T defaultValue);

        IDictionary<string, T> GetList<T>(string key, string valueName);
    }
}
