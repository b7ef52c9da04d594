using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using Microsoft.CSharp;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.StandInServer;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The communication center's sign-in and token handling against the loopback stand-in (the
    /// service address comes from the debug registry key the client reads), and the module loader
    /// finding the communication center's module through the installed-modules registry.
    /// </summary>
    public class Part018_CCProxyTests : IDisposable
    {
        private const string ServiceUrlKey = @"SOFTWARE\Obtato\CCDebugBuild\ServiceURL";
        private const string ModulesKey = @"Software\Obtato\Modules\Part018Tests";
        private const string RedirectUri = "https://127.0.0.1/callback";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part018_" + Guid.NewGuid().ToString("N"));
        private readonly DriveStandInServer server;

        public Part018_CCProxyTests()
        {
            server = new DriveStandInServer(Path.Combine(folder, "drive"));
            server.Start();
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceUrlKey))
            {
                key.SetValue("AuthTokenURL", server.CommunicationCenterRoot + "auth/token");
                key.SetValue("UinfoAccessRightURL", server.CommunicationCenterRoot + "user/access-right");
                key.SetValue("GetMessagesURL", server.CommunicationCenterRoot + "messages");
                key.SetValue("MessageReadURL", server.CommunicationCenterRoot + "messages/read");
            }
            // The installed modules: the startup folder; the drive (proxy module) and the
            // communication center sit beside it, as ..\yd\ and ..\mc\ (relative paths the
            // client resolves literally here).
            var startup = Path.Combine(folder, "startup");
            Directory.CreateDirectory(startup);
            using (var key = Registry.LocalMachine.CreateSubKey(ModulesKey + @"\Startup"))
            {
                key.SetValue("Category", "Common");
                key.SetValue("Name", "Startup");
                key.SetValue("Version", "1.0");
                key.SetValue("StartupPath4.8", startup);
            }
            var yd = Path.GetFullPath(Path.Combine(startup, @"..\yd\"));
            Directory.CreateDirectory(yd);
            File.Copy(typeof(Obtato.YmActivateProxy.Managed.StartupProxy).Assembly.Location, Path.Combine(yd, "YmStartupProxy.dll"), true);
            TokenManagerSigleton.Reset(null);
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(ServiceUrlKey, true))
            {
                foreach (var name in new[] { "AuthTokenURL", "UinfoAccessRightURL", "GetMessagesURL", "MessageReadURL" })
                {
                    key?.DeleteValue(name, false);
                }
            }
            Registry.LocalMachine.DeleteSubKeyTree(ModulesKey, false);
            server.Dispose();
            TokenManagerSigleton.Reset(null);
            if (File.Exists(TokenInfo.FileName))
            {
                File.Delete(TokenInfo.FileName);
            }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private AuthCodeInfo SignIn(string obtatoId)
        {
            var pkce = PKCEInfoManager.GetInstance();
            var code = server.CommunicationCenter.IssueAuthorizationCode(obtatoId, pkce.CodeChallenge, RedirectUri);
            return new AuthCodeInfo { AuthCode = code, RedirectUri = RedirectUri, CodeVerifier = pkce.CodeVerifier };
        }

        [Fact]
        public void SignInCodeIsExchangedForStoredTokensThatIdentifyTheUser()
        {
            var result = new GetTokensBiz().Execute(SignIn("user@example.com"));

            Assert.Equal(StatusType.Loggedin, result.UniIDAuthInfo.Status);
            Assert.False(string.IsNullOrEmpty(result.TokenInfo.AccessToken));
            Assert.True(result.TokenInfo.AccessTokenExpiresDateTime > DateTime.UtcNow);
            var stored = TokenInfo.Default;
            stored.Load();
            Assert.Equal(result.TokenInfo.AccessToken, stored.AccessToken);
            Assert.Equal(result.TokenInfo.RefreshToken, stored.RefreshToken);

            var login = new GetLoginInfo().Execute(stored);

            Assert.Equal(StatusType.Loggedin, login.UniIDAuthInfo.Status);
            Assert.Equal("user@example.com", login.LoginInfo.ObtatoId);
        }

        [Fact]
        public void WrongCodeVerifierIsRefusedAsAuthErrorAndKeepsStoredTokens()
        {
            var first = new GetTokensBiz().Execute(SignIn("user@example.com"));
            var forged = SignIn("user@example.com");
            forged.CodeVerifier = PKCEInfoManager.GetInstance().CodeVerifier;

            var result = new GetTokensBiz().Execute(forged);

            Assert.Equal(StatusType.NotYet, result.UniIDAuthInfo.Status);
            Assert.Equal(UniIDAuthErrorType.ErrorAuth, result.UniIDAuthInfo.ErrorType);
            var stored = TokenInfo.Default;
            stored.Load();
            Assert.Equal(first.TokenInfo.AccessToken, stored.AccessToken);
        }

        [Fact]
        public void ExpiredAccessTokenIsRenewedWithTheRefreshTokenWhichThenStopsWorking()
        {
            var signedIn = new GetTokensBiz().Execute(SignIn("user@example.com")).TokenInfo;
            signedIn.AccessTokenExpiresAt = DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds();

            var refreshed = new TokenRefresher(signedIn).Execute();

            Assert.Equal(TokenRefresherStatus.Renewal, refreshed.Status);
            Assert.NotEqual(signedIn.AccessToken, refreshed.Result.TokenInfo.AccessToken);
            Assert.Equal(StatusType.Loggedin, new GetLoginInfo().Execute(refreshed.Result.TokenInfo).UniIDAuthInfo.Status);
            Assert.Equal(TokenRefresherStatus.Error, new TokenRefresher(signedIn).Execute().Status);
        }

        [Fact]
        public void UnknownAccessTokenGetsNoLoginAndIsCleared()
        {
            var token = TokenInfo.Default;
            token.AccessToken = "not-issued";
            token.AccessTokenExpiresAt = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();

            var login = new GetLoginInfo().Execute(token);

            Assert.Equal(StatusType.NotYet, login.UniIDAuthInfo.Status);
            Assert.Equal(UniIDAuthErrorType.ErrorAuth, login.UniIDAuthInfo.ErrorType);
            Assert.Equal(string.Empty, token.AccessToken);
            Assert.Equal(401, login.LoginInfo.StatusCode);
        }

        [Fact]
        public void NoticesOfInstalledProductsAreFetchedAndMarkedRead()
        {
            server.CommunicationCenter.AddNotice(11, 1, "お知らせ", "本文");
            server.CommunicationCenter.AddNotice(12, 2, "他製品", "本文");
            var token = new GetTokensBiz().Execute(SignIn("user@example.com")).TokenInfo.AccessToken;

            var messages = new GetMessages().Execute(new InstalledProducts { new InstalledProduct { ProductId = 1 } }, new RelatedProducts(), token);
            new MessageRead().Execute(new[] { 11 }, new string[0], token);

            Assert.Equal(new int?[] { 11 }, messages.DeliveryMessages.delivery_message.Select(m => m.id).ToArray());
            Assert.Equal(0, messages.DeliveryMessages.delivery_message[0].read_flag);
            Assert.True(server.CommunicationCenter.IsRead("user@example.com", 11));
        }

        [Fact]
        public void ModuleLoaderFindsTheCommunicationCenterModuleThroughTheRegistry()
        {
            // The communication center's module, as the loader finds it: ..\mc\CCRefImportModule.dll
            // beside the registered startup folder, answering the upload status "3" (cancelled).
            var mc = Path.GetFullPath(Path.Combine(folder, "startup", @"..\mc\"));
            Directory.CreateDirectory(mc);
            using (var compiler = new CSharpCodeProvider())
            {
                var options = new CompilerParameters { OutputAssembly = Path.Combine(mc, "CCRefImportModule.dll") };
                var compiled = compiler.CompileAssemblyFromSource(options,
                    "public class GetUploadStatus { public string Execute() { return \"3\"; } }");
                Assert.Empty(compiled.Errors);
            }

            var setup = new Obtato.CommonApp.CCProxy.CCProxySetup();
            setup.Setup();
            try
            {
                Assert.Equal(Obtato.CommonApp.CCProxy.ObtatoDriveUploadStatus.CANCEL, new Obtato.CommonApp.CCProxy.GetUploadStatus().Execute());
            }
            finally
            {
                setup.Teardown();
            }
        }

        [Fact]
        public void TheLoaderStartsTheMessageCenterProgramInWhichTheValidatorsSeeTheCommunicationCenter()
        {
            // The built message center's file name in the communication center's folder (..\mc\ beside the
            // startup folder); here a small program that reports what the validators say inside it.
            var mc = Path.GetFullPath(Path.Combine(folder, "startup", @"..\mc\"));
            Directory.CreateDirectory(mc);
            var program = typeof(Obtato.MessageCenter.Client.StartupState).Assembly.GetName().Name + ".exe";
            var libraries = new[] { typeof(CommunicationCenterProcessValidator).Assembly.Location, typeof(Obtato.CommonApp.CCProxy.ModuleLoader.Utils.ProcessValidator).Assembly.Location };
            foreach (var library in libraries)
            {
                File.Copy(library, Path.Combine(mc, Path.GetFileName(library)), true);
            }
            using (var compiler = new CSharpCodeProvider())
            {
                var options = new CompilerParameters(libraries, Path.Combine(mc, program)) { GenerateExecutable = true };
                var compiled = compiler.CompileAssemblyFromSource(options,
                    "public static class P { public static void Main(string[] args) { bool refused = false;" +
                    " try { Obtato.CommonApp.CCProxy.ModuleLoader.Utils.ProcessValidator.OtherThanCCProcess(); } catch (System.ArgumentException) { refused = true; }" +
                    " System.IO.File.WriteAllText(\"started.txt\", string.Join(\" \", args) + \"|\" + new Obtato.CommonApp.CCProxy.Communication.Util.CommunicationCenterProcessValidator().IsCommunicationProcess + \"|\" + refused); } }");
                Assert.Empty(compiled.Errors);
            }

            new CommunicationCenterProcessLoader().Boot(3, "1210");

            var started = Path.Combine(mc, "started.txt");
            for (int i = 0; i < 300 && !File.Exists(started); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            System.Threading.Thread.Sleep(200);
            Assert.Equal("/PRODUCT:1210|True|True", File.ReadAllText(started));
        }
    }
}
