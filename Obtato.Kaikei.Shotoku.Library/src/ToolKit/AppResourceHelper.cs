/*
 * Reads and writes entries by key in the resource dictionary of the current WPF application.
 * Application.Current must exist when these methods are called.
 */
namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
    using System;
    using System.Linq;
    using System.Windows;

    public class AppResourceHelper
    {
        public static void Register(string key, object value)
        {
            ResourceDictionary resources = Application.Current.Resources;
            // Adds the key if it is new and replaces the value if it exists, so registering the
            // same key twice updates it instead of failing.
            if (!resources.Contains(key))
            {
                resources.Add(key, value);
            }
            else
            {
                resources[key] = value;
            }
        }

        public static object Get(string key)
        {
            return Application.Current.Resources[key];
        }

        public static object GetWithDefault(string key, object defaultValue)
        {
            // Falls back to defaultValue both when the key is missing and when the stored value is
            // null.
            return Application.Current.Resources[key] ?? defaultValue;
        }
    }
}
