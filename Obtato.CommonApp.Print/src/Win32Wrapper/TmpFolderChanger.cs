/*
 * Redirects the process-level tmp environment variable to an OBTATO subfolder of the all-users
 * application data folder, creating that subfolder when absent. Dispose restores the value saved
 * at construction, so a using block confines the change to its body.
 */
namespace Obtato.CommonApp.Print.Win32Wrapper
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Points the process "tmp" variable at a shared OBTATO folder for as long as the instance
    /// lives; Dispose puts the earlier value back.
    /// </summary>
    public class TmpFolderChanger : IDisposable
    {
        /// <summary>
        /// The constructor passes this same value as the literal 0x23 (35 decimal).
        /// </summary>
        public const int CSIDL_COMMON_APPDATA = 35;
        private const string EnvTmp = "tmp";
        private string tmpFolderKeep;

        public TmpFolderChanger()
        {
            // Saved so Dispose can restore it. If tmp was unset this is null, and Dispose then
            // sets tmp to null, which removes the variable again.
            this.tmpFolderKeep = Environment.GetEnvironmentVariable("tmp");
            // 280 characters leaves room beyond the MAX_PATH (260) buffer size that the shell
            // function expects.
            StringBuilder pszPath = new StringBuilder(280);
            bool fCreate = true;
            // A true fCreate asks the shell to create the special folder if it does not yet exist.
            SHGetSpecialFolderPath(IntPtr.Zero, pszPath, 0x23, fCreate);
            string str = Path.Combine(pszPath.ToString(), "OBTATO");
            if (!Directory.Exists(str))
            {
                Directory.CreateDirectory(str);
            }
            // Only this process's environment changes, and child processes started afterwards
            // inherit the new value.
            Environment.SetEnvironmentVariable("tmp", str);
        }

        public void Dispose()
        {
            // The field is emptied after restoring, so a second Dispose call does nothing.
            if (this.tmpFolderKeep != "")
            {
                Environment.SetEnvironmentVariable("tmp", this.tmpFolderKeep);
                this.tmpFolderKeep = "";
            }
        }

        [DllImport("shell32.dll", EntryPoint="SHGetSpecialFolderPath")]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);
    }
}
