/*
 * Reads and writes registry values: the export folder under the current user's
 * Software\obtato\Atena key, with a Documents-based default, and a dictionary path under the local
 * machine's Software\Obtato key.
 */
using System;
using Microsoft.Win32;

namespace Obtato.App.Atena.RegKey
{
    internal class YRegKey
    {
        private const string targetKey = "Software\\obtato\\Atena\\";
        private const string ExportDirectoryKey = "ExportDirectory";
        private const string SubDirPathToExport = "Obtato\\Exchange";
        private const string APPLICATION_ROOT_KEY_PATH = "Software\\Obtato";
        private const string YAYOIZIP3DIC_PATHKEY = "ObtatoZip3DicPath";

        public string ReadZipDicPath()
        {
            // Returns null when the key or the value is missing; a value stored as anything but a
            // string throws on the cast.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(APPLICATION_ROOT_KEY_PATH, RegistryKeyPermissionCheck.ReadSubTree);
            if (rk == null)
            {
                return null;
            }
            string retPath = (string)rk.GetValue(YAYOIZIP3DIC_PATHKEY);
            rk.Close();
            return retPath;
        }

        /// <summary>
        /// Returns the stored export directory, otherwise Documents\Obtato\Exchange. The returned
        /// folder is not checked for existence.
        /// </summary>
        public string ReadRegAtena()
        {
            // Opened read-only; the handle is closed once the value has been read.
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(targetKey);
            if (rk == null)
            {
                return this.GetDefaultFolderPath();
            }
            string retPath = (string)rk.GetValue(ExportDirectoryKey);
            rk.Close();

            if (retPath != null)
                return retPath;
            return this.GetDefaultFolderPath();
        }

        public void WriteRegAtena(string valueName)
        {
            // Creates the key if it does not exist and overwrites the ExportDirectory value with
            // the given string.
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(targetKey);
            rk.SetValue(ExportDirectoryKey, valueName);
        }

        private string GetDefaultFolderPath()
        {
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), SubDirPathToExport);
        }
    }
}
