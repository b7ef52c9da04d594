/*
 * Reduces a Uri to scheme, host and path, dropping port, query and fragment; a null Uri gives an
 * empty string.
 */
using System;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// Uri拡張
    /// </summary>
    static class UriExtension
    {
        /// <summary>
        /// Uri拡張
        /// </summary>
        public static string ToUrl(this Uri uri)
        {
            if (uri != null)
                return uri.Scheme + "://" + uri.DnsSafeHost + uri.AbsolutePath;
            return String.Empty;
        }
    }

}
