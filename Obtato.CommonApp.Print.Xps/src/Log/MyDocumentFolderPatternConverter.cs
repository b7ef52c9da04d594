/*
 * A log4net pattern converter that writes the current user's Documents folder path wherever a
 * pattern uses it. When that path comes back empty and the process runs as LocalSystem, it writes
 * the common application data folder instead. In every other case, or if the identity lookup
 * throws, it writes nothing.
 */
using System;
using System.IO;
using System.Security.Principal;

namespace Obtato.CommonApp.Print.Log
{
    public class MyDocumentFolderPatternConverter : log4net.Util.PatternConverter
    {
        protected override void Convert(TextWriter writer, object state)
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!string.IsNullOrEmpty(path))
            {
                writer.Write(path);
                return;
            }
            try
            {
                WindowsIdentity identity = WindowsIdentity.GetCurrent();
                //サービスユーザーの場合はMyDocumentが取得できないので
                //ProgramDataを返却する
                if (identity != null &&
                    identity.User.IsWellKnown(WellKnownSidType.LocalSystemSid))
                {
                    string path2 = Environment.GetFolderPath(
                                     Environment.SpecialFolder.CommonApplicationData);
                    writer.Write(path2);
                }
            }
            catch { }
        }
    }
}
