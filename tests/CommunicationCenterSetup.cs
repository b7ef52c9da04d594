using System.IO;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.StandInServer;

namespace Obtato.Tests
{
    /// <summary>The set-up shared by the tests that run the communication center's clients against the loopback stand-in.</summary>
    internal static class CommunicationCenterSetup
    {
        internal const string RedirectUri = "https://127.0.0.1/callback";

        /// <summary>
        /// The installed startup module, registered under the modules key with its folder in the given
        /// folder; beside it the drive folder (..\yd\, a relative path the client resolves literally here)
        /// holds the startup proxy, from which the clients take their proxy setting.
        /// </summary>
        internal static void InstallStartupModule(string folder, string modulesKey)
        {
            var startup = Path.Combine(folder, "startup");
            Directory.CreateDirectory(startup);
            using (var key = Registry.LocalMachine.CreateSubKey(modulesKey + @"\Startup"))
            {
                key.SetValue("Category", "Common");
                key.SetValue("Name", "Startup");
                key.SetValue("Version", "1.0");
                key.SetValue("StartupPath4.8", startup);
            }
            var yd = Path.GetFullPath(Path.Combine(startup, @"..\yd\"));
            Directory.CreateDirectory(yd);
            File.Copy(typeof(Obtato.YmActivateProxy.Managed.StartupProxy).Assembly.Location, Path.Combine(yd, "YmStartupProxy.dll"), true);
        }

        /// <summary>The user signed in at the stand-in's login page: the code the client exchanges for tokens.</summary>
        internal static AuthCodeInfo SignIn(DriveStandInServer server, string obtatoId)
        {
            var pkce = PKCEInfoManager.GetInstance();
            var code = server.CommunicationCenter.IssueAuthorizationCode(obtatoId, pkce.CodeChallenge, RedirectUri);
            return new AuthCodeInfo { AuthCode = code, RedirectUri = RedirectUri, CodeVerifier = pkce.CodeVerifier };
        }
    }
}
