/*
 * Points the process's tmp environment variable at an OBTATO folder under the common application
 * data folder for as long as an instance lives. The constructor saves the old value, asks the
 * shell for the folder with creation requested, creates the subfolder if needed and sets the
 * variable. Dispose puts the saved value back, so wrap the work in a using block.
 */
using System.IO;
using System.Runtime.InteropServices;
using System;
using System.Text;

namespace Obtato.CommonApp.Print.Win32Wrapper
{
    public class TmpFolderChanger : IDisposable
    {
        public const int CSIDL_COMMON_APPDATA = 0x0023;
        private const string EnvTmp = "tmp";
        private string tmpFolderKeep;

        [DllImport("shell32.dll", EntryPoint = "SHGetSpecialFolderPath")]
        private static extern bool SHGetSpecialFolderPath(IntPtr hwndOwner, [Out] StringBuilder lpszPath, int nFolder, bool fCreate);

        public TmpFolderChanger()
        {
            this.tmpFolderKeep = Environment.GetEnvironmentVariable(EnvTmp);

            var strb = new StringBuilder(280);
            SHGetSpecialFolderPath(IntPtr.Zero, strb, CSIDL_COMMON_APPDATA, true);

            // If the shell call fails the buffer stays empty, so this becomes a relative "OBTATO"
            // folder under the working directory.
            string appsPath = Path.Combine(strb.ToString(), "OBTATO");
            if (Directory.Exists(appsPath) == false)
            {
                Directory.CreateDirectory(appsPath);
            }
            // This changes only the current process's environment.
            Environment.SetEnvironmentVariable(EnvTmp, appsPath);
        }

        public void Dispose()
        {
            // The field is cleared after the first restore, so a second Dispose does nothing. A
            // saved null value removes the variable again.
            if (tmpFolderKeep == "") { return; }
            Environment.SetEnvironmentVariable(EnvTmp, this.tmpFolderKeep);
            this.tmpFolderKeep = "";
        }
    }
}
