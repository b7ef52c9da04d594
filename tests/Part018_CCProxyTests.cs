using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Security.Cryptography;
using Microsoft.CSharp;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WCF;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using Obtato.CommonApp.CCProxy.Communication.DTSmart;
using Obtato.CommonApp.CCProxy.Communication.DTYD;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using Obtato.Drive.StandInServer;
using Obtato.Kaikei.SmartRelation;
using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.VoucherViewer.Biz;
using Obtato.VoucherViewer.Common;
using Obtato.VoucherViewer.OpeLog;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The communication center's sign-in and token handling against the loopback stand-in (the
    /// service address comes from the debug registry key the client reads), and the module loader
    /// finding the communication center's module through the installed-modules registry; and the
    /// products' drive calls (106/107 hand them to 018) over https. 018's drive workflows stop at
    /// their WPF dialog manager here; each drive test makes the calls the workflow makes next.
    /// </summary>
    public class Part018_CCProxyTests : IDisposable
    {
        private const string ServiceUrlKey = @"SOFTWARE\Obtato\CCDebugBuild\ServiceURL";
        private const string ModulesKey = @"Software\Obtato\Modules\Part018Tests";
        private const string DriveUrlKey = @"SOFTWARE\Obtato\CCDebugBuild\SeldeNoService";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part018_" + Guid.NewGuid().ToString("N"));
        private readonly DriveStandInServer server;
        private readonly RemoteCertificateValidationCallback trusted = ServicePointManager.ServerCertificateValidationCallback;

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
            CommunicationCenterSetup.InstallStartupModule(folder, ModulesKey);
            TokenManagerSigleton.Reset(null);
            using (var key = Registry.LocalMachine.CreateSubKey(DriveUrlKey))
            {
                key.SetValue("SeldeNoSvcUrl", server.SecureServiceUrl);
            }
            // The drive client trusts the certificate the stand-in made for itself, and only that
            // one, for these tests alone; a run trusts it through Mono's certificate store (README).
            var own = server.Certificate.Certificate.RawData;
            ServicePointManager.ServerCertificateValidationCallback = (sender, certificate, chain, errors) =>
                errors == SslPolicyErrors.None || certificate.GetRawCertData().SequenceEqual(own);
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
            Registry.LocalMachine.DeleteSubKeyTree(DriveUrlKey, false);
            ServicePointManager.ServerCertificateValidationCallback = trusted;
            server.Dispose();
            TokenManagerSigleton.Reset(null);
            if (File.Exists(TokenInfo.FileName))
            {
                File.Delete(TokenInfo.FileName);
            }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void SignInCodeIsExchangedForStoredTokensThatIdentifyTheUser()
        {
            var result = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, "user@example.com"));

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
            var first = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, "user@example.com"));
            var forged = CommunicationCenterSetup.SignIn(server, "user@example.com");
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
            var signedIn = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, "user@example.com")).TokenInfo;
            signedIn.AccessTokenExpiresAt = DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds();

            var refreshed = new TokenRefresher(signedIn).Execute();

            Assert.Equal(TokenRefresherStatus.Renewal, refreshed.Status);
            Assert.NotEqual(signedIn.AccessToken, refreshed.Result.TokenInfo.AccessToken);
            Assert.Equal(StatusType.Loggedin, new GetLoginInfo().Execute(refreshed.Result.TokenInfo).UniIDAuthInfo.Status);
            Assert.Equal(TokenRefresherStatus.Error, new TokenRefresher(signedIn).Execute().Status);
        }

        [Fact]
        public void AccessTokenWithLessThanTwoHoursLeftIsRenewedWithTheRefreshToken()
        {
            var signedIn = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, "user@example.com")).TokenInfo;
            signedIn.AccessTokenExpiresAt = DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeSeconds();

            var refreshed = new TokenRefresher(signedIn).Execute();

            Assert.Equal(TokenRefresherStatus.Renewal, refreshed.Status);
            Assert.NotEqual(signedIn.AccessToken, refreshed.Result.TokenInfo.AccessToken);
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
            var token = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, "user@example.com")).TokenInfo.AccessToken;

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

        private static readonly byte[] Statement = Enumerable.Range(0, 512).Select(i => (byte)(i * 7)).ToArray();
        private static readonly byte[] Payroll = System.Text.Encoding.UTF8.GetBytes("社員番号,氏名\n1,弥生太郎\n");

        private string token;
        private FileInfoBase root, statement, payroll;

        /// <summary>The user signs in; the drive stand-in holds two files of theirs in its root folder.</summary>
        private void SignInWithTwoFilesHeld()
        {
            ObtatoDriveService.Singleton.Clear();
            AppModel.Singleton.AuthYDInfo = null;
            token = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, "user@example.com")).TokenInfo.AccessToken;
            root = server.Store.Roots().Single();
            statement = Hold("決算書.pdf", Statement);
            payroll = Hold("給与.csv", Payroll);
        }

        /// <summary>A file held as the proxy's upload sends files: zipped.</summary>
        private FileInfoBase Hold(string name, byte[] content)
        {
            var path = Path.Combine(folder, name);
            File.WriteAllBytes(path, content);
            var zip = new MemoryStream();
            Assert.True(DTSmartCommon.CreateZip(path, zip));
            var request = root.Copy();
            request.ChildInfo.Add(new FileFileInfo { ParentId = root.FileId, FileName = name, FileAttribute = FileAttributeType.File, ExecMode = ExecModeType.Insert });
            return server.Store.FileUpdate(request, zip.ToArray());
        }

        /// <summary>
        /// A drive command's sign-in and action, the steps its Execute runs: Execute also names the
        /// WPF dialog manager (for its error messages), which Mono fails to load.
        /// </summary>
        private sealed class FileListCall : ObtatoDriveGetFileList
        {
            public FileListCall(string token, long rootId, long fileId, string targetNameForward = "") : base(IntPtr.Zero, token, rootId, fileId, targetNameForward) { }
            public void Run() { Login(); TargetAction(); }
        }

        private sealed class DownloadCall : ObtatoDriveDownload
        {
            public DownloadCall(string token, long rootId, long fileId, string path) : base(IntPtr.Zero, token, rootId, fileId, path) { }
            public void Run() { Login(); TargetAction(); }
        }

        private FileInfoBase ListedRoot()
        {
            var list = new FileListCall(token, root.FileId, root.FileId);
            list.Run();
            return list.FileList.Single();
        }

        [Fact]
        public void FileListShowsTheFilesTheDriveHoldsInTheFolder()
        {
            SignInWithTwoFilesHeld();

            var listed = ListedRoot();

            Assert.Equal(root.FileId, listed.FileId);
            Assert.Equal(new[] { "決算書.pdf", "給与.csv" }, listed.ChildInfo.Select(c => c.FileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { "WrapLoginComponent", "WrapFileInfoBaseComponent", "WrapFileListComponent" }, server.Received);
        }

        [Fact]
        public void ProductListNamesTheFilesUnderTheRootsOfTheSignInAndByPrefixOnlyTheMatchingOne()
        {
            SignInWithTwoFilesHeld();
            // A product's list with no file id: the roots the sign-in answer names, with their files.
            var all = new FileListCall(token, 0, 0);
            all.Run();
            var prefixed = new FileListCall(token, 1, 0, "決算");
            prefixed.Run();

            Assert.Equal(root.FileId, all.FileList.Single().FileId);
            Assert.Equal(new[] { "決算書.pdf", "給与.csv" }, all.FileList.Single().ChildInfo.Select(c => c.FileName).OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal(new[] { statement.FileId }, prefixed.FileList.SelectMany(r => r.ChildInfo).Select(c => c.FileId));
        }

        [Fact]
        public void DownloadWritesTheFileByteForByte()
        {
            SignInWithTwoFilesHeld();
            var path = Path.Combine(folder, "downloaded.pdf");

            new DownloadCall(token, root.FileId, statement.FileId, path).Run();

            Assert.Equal(Statement, File.ReadAllBytes(path));
        }

        [Fact]
        public void RenameReleasesRenamesAndLocksTheFileUnderItsNewName()
        {
            SignInWithTwoFilesHeld();
            // The rename command's calls: the folder checked for the new name, then the file
            // released, renamed and locked again.
            var parent = ObtatoDriveServerApi.GetFileInfoBase(root.FileId, payroll.ParentId, token);
            Assert.DoesNotContain(ObtatoDriveServerApi.GetFileList(parent, token)[0].ChildInfo, c => c.FileName == "給与_前年.csv");
            var chain = ObtatoDriveServerApi.GetFileInfoBase(root.FileId, payroll.FileId, token);
            Assert.False(DTYDCommon.IsIllegalData(chain));

            Assert.True(ObtatoDriveServerApi.Unlock(chain, token));
            DTYDCommon.GetTerminalEntity(chain).FileName = "給与_前年.csv";
            ObtatoDriveServerApi.Rename(chain, token);
            var locked = ObtatoDriveServerApi.Lock(chain, token);

            Assert.Equal("給与_前年.csv", locked.FileName);
            Assert.Equal(new[] { "決算書.pdf", "給与_前年.csv" }, ListedRoot().ChildInfo.Select(c => c.FileName).OrderBy(n => n, StringComparer.Ordinal));
        }

        [Fact]
        public void RefreshedCacheFileIsUploadedAndItsChangeListed()
        {
            SignInWithTwoFilesHeld();
            // Refresh: the file's chain from its root names the cache folder, and the file is
            // opened into it.
            var before = ObtatoDriveServerApi.GetFileInfoBase(root.FileId, payroll.FileId, "");
            Assert.EndsWith($@"\S_{root.FileId}\{root.FileId}\", DTYDCommon.GetCacheFolderPath(before));
            var cache = Path.Combine(folder, "cache", "給与.csv");
            Directory.CreateDirectory(Path.GetDirectoryName(cache));
            Stream content;
            ObtatoDriveServerApi.Open(before, out content, "");
            using (content)
            {
                DTYDCommon.StreamToFile(content, cache);
            }
            Assert.Equal(Payroll, File.ReadAllBytes(cache));

            // The product changes the cache file; the upload sends it again, zipped, to where it lies.
            File.AppendAllText(cache, "2,弥生花子\n");
            var upload = ObtatoDriveServerApi.GetFileInfoBase(root.FileId, payroll.FileId, "");
            var file = DTYDCommon.GetTerminalEntity(upload);
            file.ExecMode = ExecModeType.ReSend;
            using (var zip = new FileStream(cache + ".zip", FileMode.Create, FileAccess.ReadWrite))
            {
                Assert.True(DTSmartCommon.CreateZip(cache, zip));
                file.FileSize = zip.Length;
                ObtatoDriveServerApi.ExecuteUpload(upload, zip, "");
            }

            var listed = ListedRoot().ChildInfo.Single(c => c.FileId == payroll.FileId);
            Assert.Equal(file.FileSize, listed.FileSize);
            Assert.Equal(2, listed.FileVersion);
        }

        [Fact]
        public void FileTheDriveDoesNotHoldIsRefused()
        {
            SignInWithTwoFilesHeld();
            var list = new FileListCall(token, root.FileId, payroll.FileId + 100);

            var refused = Assert.Throws<SeldeNoException>(() => list.Run());

            Assert.Equal(72020, refused.ResultCode);
            Assert.Null(list.FileList);
        }
    }

    /// <summary>
    /// 018's smart workflows against the stand-in's smart-transaction service, which SmartTestService
    /// starts with its own sign-in and installed startup module.
    /// </summary>
    public class Part018_SmartTests
    {
        [Fact]
        public void AVoucherImageIsUploadedThenListedAsHeldAndReadBackByTheViewer()
        {
            using (var smart = new SmartTestService())
            {
                // The book's office is one the service knows: its chart went up.
                Assert.False(new ConnectSmartServer().InitialAccountingSetting(smart.AccessToken, DTSmartCommon.GetInitialAccountingSettingURL(),
                    SmartTestService.Chart(SmartTestService.Engine()), true).HasError);
                // The accounting program's call stops in the module loader (107), whose message box is WPF.
                var stopped = SmartTestService.ThroughCommunicationCenter(() => new Obtato.CommonApp.CCProxy.VoucherFileUpload().Execute(IntPtr.Zero,
                    "{\"jigyousho_token\":\"" + smart.Office + "\"}"));
                Assert.Contains("\"saas_torihiki_id\":\"" + Guid.Empty + "\"", stopped);

                // Past the upload dialog (WPF), its steps for the file chosen: the duplicate check, the upload.
                var image = Path.Combine(smart.Folder, "receipt.jpg");
                var bytes = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
                File.WriteAllBytes(image, bytes);
                Func<VoucherFileDuplicationBiz> check = () => new VoucherFileDuplicationBiz()
                {
                    AccessToken = smart.AccessToken, CompanyToken = smart.Office, FileName = "receipt.jpg",
                    FileHash = Convert.ToBase64String(MD5.Create().ComputeHash(bytes)),
                };
                var first = check();
                first.Execute();
                Assert.False(first.Result.HasError || first.Result.IsDuplicate);
                var upload = new VoucherFileUploadBiz()
                {
                    AccessToken = smart.AccessToken, CompanyToken = smart.Office, VoucherType = 1, VoucherDivision = 1, FileName = "receipt.jpg", FilePath = image,
                };
                upload.Execute();
                Assert.False(upload.Result.HasError, upload.Result.ErrorDetail);

                // Listed: the same file is now one the service holds.
                var again = check();
                again.Execute();
                Assert.True(again.Result.IsDuplicate);

                // Read back: the voucher viewer that GetEvidenceImage starts (a Windows window)
                // takes an access key for the transaction and downloads its image. Its web client
                // reads the reply across its worker domain, which Mono's remoting cannot (the bytes
                // stay behind), so it stops there; past it, its two requests.
                var key = new GetAccessKeyBiz()
                {
                    DealingId = upload.Result.DealingId, DealingIdList = new List<Guid> { upload.Result.DealingId }, JigyoshoToken = smart.Office, OperationLogging = new OpeLogging(),
                };
                key.Execute();
                Assert.True(key.Result.HasError);
                using (var viewer = new WebClient())
                {
                    viewer.Headers[HttpRequestHeader.Authorization] = "Bearer " + smart.AccessToken;
                    viewer.Headers[HttpRequestHeader.ContentType] = "application/json";
                    var keys = viewer.UploadString(UrlManager.GetAccessKeyUrl, "{\"company_token\":\"" + smart.Office + "\",\"dealing_id_list\":[{\"dealing_id\":\"" + upload.Result.DealingId + "\"}]}");
                    var imageId = Regex.Match(keys, "\"image_id\":\"([^\"]+)\"").Groups[1].Value;
                    viewer.Headers["AccessKey"] = viewer.ResponseHeaders["AccessKey"];
                    Assert.Equal(bytes, viewer.DownloadData(UrlManager.GetImageFileUrl + "?image_id=" + Uri.EscapeDataString(imageId) + "&image_source_type=1"));
                }
            }
        }

        [Fact]
        public void TheShareSettingIsSetForTheBooksOfficeAndReleased()
        {
            using (var smart = new SmartTestService())
            {
                // The accounting program's call in settings mode stops at once (the workflow's
                // dialogs are WPF); so does the communication center's operation it calls (107).
                bool rerun;
                Assert.Contains("PresentationFramework", Record.Exception(() => new SmartRelation().Retrieve(IntPtr.Zero, IntPtr.Zero, (int)SmartRelationMode.SRM_Browser,
                    (int)SmartSettingMode.SSM_Settei, (int)SmartPageId.SPI_None, "会計", true, false, out rerun)).Message);
                var chart = SmartTestService.Chart(SmartTestService.Engine());
                var stopped = SmartTestService.ThroughCommunicationCenter(() => new Obtato.CommonApp.CCProxy.SmartOperation().Execute(IntPtr.Zero, chart, smart.Office,
                    "{\"smart_mode\":0,\"setting_mode\":1,\"page_id\":0}"));
                Assert.Equal(Obtato.CommonApp.CCProxy.ResultType.Error, stopped.Result.ResultType);

                // Past the settings dialog (WPF), its steps: the chart goes up, the areas are listed,
                // the share is tried and set; later released.
                var biz = new SmartSettingBiz();
                Assert.Equal(SmartInitialAccountingResult.ResultType.Success, biz.SendSmartInitialAccounting(smart.AccessToken, chart));
                var area = biz.RequestAccessibleSmartArea(smart.AccessToken).Single(a => a.CompanyToken == smart.Office.ToString());
                Assert.Equal("見本商店", area.OfficeName);
                Assert.True(biz.ShareSettingSmartArea(smart.AccessToken, area.CompanyToken, area.BusinessDataID, true));
                Assert.True(biz.ShareSettingSmartArea(smart.AccessToken, area.CompanyToken, area.BusinessDataID, false));
                Assert.Equal(new[] { area.BusinessDataID }, smart.Server.Smart.SharedTo(area.CompanyToken));
                // Another office must have it released first.
                Assert.False(biz.ShareSettingSmartArea(smart.AccessToken, Guid.NewGuid().ToString(), area.BusinessDataID, true));

                biz.ReleaseSmartArea(smart.AccessToken, area.CompanyToken, area.BusinessDataID);

                Assert.Empty(smart.Server.Smart.SharedTo(area.CompanyToken));
                Assert.Throws<DTSmartException>(() => biz.ReleaseSmartArea(smart.AccessToken, area.CompanyToken, area.BusinessDataID));
            }
        }
    }
}
