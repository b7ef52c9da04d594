using System;
using System.Collections.Generic;
using System.IO;
using Obtato.CommonApp.Print.Log;

namespace Obtato.CommonApp.Print
{
    /// <summary>
    /// Small helpers shared by the devices and the form reader.
    /// </summary>
    public static class StaticUtil
    {
        public static void ForEach<T>(IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// Deletes a temporary file; a missing file or a failure is only logged.
        /// </summary>
        public static void DeleteFile(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
        }

        /// <summary>
        /// The string without blanks (half- and full-width spaces, tabs, line breaks).
        /// </summary>
        public static string SpaceCut(string str)
        {
            if (str == null) return null;
            var sb = new System.Text.StringBuilder(str.Length);
            foreach (char c in str)
            {
                if (!char.IsWhiteSpace(c)) sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
