using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.Biz;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.StandInServer;
using Obtato.MessageCenter.Client;
using Obtato.MessageCenter.Client.Model;
using Xunit;
using DeliveryMessage = Obtato.MessageCenter.Client.Model.DeliveryMessage;
using MyPageMessage = Obtato.MessageCenter.Client.Model.MyPageMessage;

namespace Obtato.Tests
{
    /// <summary>
    /// The message center's notices: fetched for the licensed products by the message model and read marks
    /// sent back, against the loopback stand-in (the service address comes from the debug registry key the
    /// communication part reads); then the rules the tray, the start and the tool launches rest on.
    /// </summary>
    public class Part046_MessageCenterTests : IDisposable
    {
        private const string ServiceUrlKey = @"SOFTWARE\Obtato\CCDebugBuild\ServiceURL";
        private const string ModulesKey = @"Software\Obtato\Modules\Part046Tests";
        private const string User = "user@example.com";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part046_" + Guid.NewGuid().ToString("N"));
        private readonly DriveStandInServer server;

        public Part046_MessageCenterTests()
        {
            server = new DriveStandInServer(Path.Combine(folder, "drive"));
            server.Start();
            PointAt(server.CommunicationCenterRoot);
            // The proxy module the communication part loads sits in ..\yd\ beside the startup folder.
            CommunicationCenterSetup.InstallStartupModule(folder, ModulesKey);
            TokenManagerSigleton.Reset(null);
        }

        public void Dispose()
        {
            MessageReadSender.Singleton.ForceSend();
            AppModel.Singleton.LoginInfoSet(null);
            Registry.LocalMachine.DeleteSubKeyTree(ServiceUrlKey, false);
            Registry.LocalMachine.DeleteSubKeyTree(ModulesKey, false);
            server.Dispose();
            TokenManagerSigleton.Reset(null);
            if (File.Exists(TokenInfo.FileName))
            {
                File.Delete(TokenInfo.FileName);
            }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>Points the communication part at the stand-in's services under root (the login page names the user).</summary>
        private static void PointAt(string root)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceUrlKey))
            {
                key.SetValue("AuthTokenURL", root + "auth/token");
                key.SetValue("UinfoAccessRightURL", root + "user/access-right");
                key.SetValue("GetMessagesURL", root + "messages");
                key.SetValue("MessageReadURL", root + "messages/read");
                key.SetValue("LoginWebPageURL", root + CommunicationCenterApi.AuthorizePath + User);
            }
        }

        /// <summary>Tokens the stand-in issues for the user.</summary>
        private TokenInfo Tokens()
        {
            return new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(server, User)).TokenInfo;
        }

        /// <summary>Signs the user in as the tray program holds it: tokens from the stand-in, then the user's login information.</summary>
        private void SignIn()
        {
            AppModel.Singleton.LoginInfoSet(new GetLoginInfo().Execute(Tokens()).LoginInfo);
            Assert.True(AppModel.Singleton.IsLoggedIn);
        }

        private static DeliveryMessage Delivery(ObtatoMessageModel model, int id)
        {
            return model.Messages.Single(m => m.obtato_message_type == ObtatoMessageType.Delivery && m.id == id);
        }

        [Fact]
        public void NoticesForTheLicensedProductsAndTheUsersOwnMessagesAreFetchedInDisplayOrder()
        {
            server.CommunicationCenter.AddNotice(21, 1, "通常", "1行目\\n2行目", priority: 2);
            server.CommunicationCenter.AddNotice(22, 1, "重要", "本文", important: true, priority: 5);
            server.CommunicationCenter.AddNotice(23, 2, "他製品", "本文");
            server.CommunicationCenter.AddPersonalMessage("P1", User, "あなたへ", "本文");
            SignIn();
            var model = new ObtatoMessageModel();

            model.Refresh(new[] { 1 });

            Assert.False(model.HasError);
            Assert.Equal(WAStatusCode.WASC_OK, model.LastStatusCode);
            // Important first, then by priority: the personal message (0) before notice 21 (2).
            Assert.Equal(new[] { "重要", "あなたへ", "通常" }, model.Messages.Select(m => m.heading).ToArray());
            Assert.Equal("P1", model.Messages.ElementAt(1).perid);
            Assert.Equal("1行目" + Environment.NewLine + "2行目", Delivery(model, 21).message_text);
            Assert.All(model.Messages, m => Assert.False(m.IsAlreadyRead));
        }

        [Fact]
        public void ReadingNoticesSendsTheReadMarksAndTheNextFetchShowsThemRead()
        {
            server.CommunicationCenter.AddNotice(31, 1, "お知らせ", "本文");
            server.CommunicationCenter.AddPersonalMessage("P2", User, "あなたへ", "本文");
            SignIn();
            var model = new ObtatoMessageModel();
            model.Refresh(new[] { 1 });

            Delivery(model, 31).IsAlreadyRead = true;
            model.Messages.Single(m => m.perid == "P2").IsAlreadyRead = true;
            Assert.True(MessageReadSender.Singleton.ForceSend());

            Assert.True(server.CommunicationCenter.IsRead(User, 31));
            Assert.True(server.CommunicationCenter.IsPersonalRead(User, "P2"));
            model.Refresh(new[] { 1 });
            Assert.All(model.Messages, m => Assert.Equal(1, m.read_flag));
        }

        [Fact]
        public void AReadNotYetSentStaysReadAcrossAFetchAndIsSentOnceSignedInAgain()
        {
            server.CommunicationCenter.AddNotice(41, 1, "お知らせ", "本文");
            SignIn();
            var model = new ObtatoMessageModel();
            model.Refresh(new[] { 1 });
            var login = AppModel.Singleton.LoginInfo;

            AppModel.Singleton.LoginInfoSet(null);
            Delivery(model, 41).IsAlreadyRead = true;
            Assert.False(MessageReadSender.Singleton.ForceSend());
            Assert.True(MessageReadSender.Singleton.HasPending);
            AppModel.Singleton.LoginInfoSet(login);
            model.Refresh(new[] { 1 });

            // The server still reports it unread, but the read made here is kept.
            Assert.False(server.CommunicationCenter.IsRead(User, 41));
            Assert.True(Delivery(model, 41).IsAlreadyRead);
            Assert.True(MessageReadSender.Singleton.ForceSend());
            Assert.True(server.CommunicationCenter.IsRead(User, 41));
        }

        [Fact]
        public void ARefusedFetchKeepsTheNoticesItHadAndReportsTheAuthError()
        {
            server.CommunicationCenter.AddNotice(51, 1, "お知らせ", "本文");
            SignIn();
            var model = new ObtatoMessageModel();
            model.Refresh(new[] { 1 });

            AppModel.Singleton.LoginInfo.TokenInfo.AccessToken = "not-issued";
            model.Refresh(new[] { 1 });

            Assert.True(model.HasError);
            Assert.Equal(WAStatusCode.WASC_ERROR_AUTH, model.LastStatusCode);
            Assert.Equal(new int?[] { 51 }, model.Messages.Select(m => m.id).ToArray());
            model.Clear();
            Assert.False(model.HasError);
            Assert.Empty(model.Messages);
        }

        [Fact]
        public void AnAccessTokenRefreshedThroughSetAccessTokenBizIsTheOneTheNextReadSends()
        {
            SignIn();
            // The signed-in token has run out, here and at the server, and no refresh token is held.
            var stale = TokenInfo.Default;
            stale.AccessToken = "expired";
            stale.AccessTokenExpiresAt = DateTimeOffset.UtcNow.AddMinutes(-1).ToUnixTimeSeconds();
            AppModel.Singleton.LoginInfo.TokenInfo = stale;
            var fresh = Tokens().AccessToken;

            try
            {
                new SetAccessTokenBiz().Execute(new GetAccessTokenBizResult
                {
                    AccessTokenInfo = new AccessTokenInfo { AccessToken = fresh, ExpiresIn = 12 * 3600 },
                    UniIDAuthInfo = new UniIDAuthInfo { AccessToken = fresh, Status = StatusType.Loggedin },
                });
            }
            catch (Exception e) when (e is EntryPointNotFoundException || e is DllNotFoundException)
            {
                // The shared memory written after the login is Windows' own (kernel32), not Mono's.
            }
            new MessageReadBiz().Execute(new[] { 61 }, new string[0]);

            Assert.True(server.CommunicationCenter.IsRead(User, 61));
        }

        [Fact]
        public void TheStandInStartedOnItsOwnSignsInAtTheLoginPageAndServesTheNoticesOfItsFile()
        {
            var standInFolder = Path.Combine(folder, "standin");
            Directory.CreateDirectory(standInFolder);
            File.WriteAllText(Path.Combine(standInFolder, "notices.txt"), "71\t1\t通常\t本文\n72\t1\t重要\t本文\t1\t5\n73\t2\t他製品\t本文\n");
            var start = new ProcessStartInfo(new Uri(typeof(DriveStandInServer).Assembly.CodeBase).LocalPath, "0 \"" + standInFolder + "\"")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true,
            };
            using (var standIn = Process.Start(start))
            {
                try
                {
                    string line;
                    while (!(line = standIn.StandardOutput.ReadLine()).StartsWith("CommunicationCenterRoot="))
                    {
                    }
                    PointAt(line.Substring("CommunicationCenterRoot=".Length));
                    // The login page as the login window opens it; its redirect is caught as the window catches it.
                    var pkce = PKCEInfoManager.GetInstance();
                    var page = new LoginPageBiz();
                    var request = (HttpWebRequest)WebRequest.Create(page.CreateLoginWebPageUrl(pkce));
                    request.AllowAutoRedirect = false;
                    AuthCodeInfo signedIn = null;
                    using (var response = request.GetResponse())
                    {
                        Assert.True(page.ExecuteCaptureRedirectURL(new Uri(response.Headers["Location"]),
                            (code, redirectUri) => signedIn = new AuthCodeInfo { AuthCode = code, RedirectUri = redirectUri, CodeVerifier = pkce.CodeVerifier }, () => { }));
                    }

                    var tokens = new GetTokensBiz().Execute(signedIn);
                    AppModel.Singleton.LoginInfoSet(new GetLoginInfo().Execute(tokens.TokenInfo).LoginInfo);
                    var model = new ObtatoMessageModel();
                    model.Refresh(new[] { 1 });

                    Assert.Equal(User, AppModel.Singleton.LoginInfo.ObtatoId);
                    Assert.Equal(new[] { "重要", "通常" }, model.Messages.Select(m => m.heading).ToArray());
                }
                finally
                {
                    standIn.StandardInput.Close();
                    if (!standIn.WaitForExit(10000))
                    {
                        standIn.Kill();
                    }
                }
            }
        }

        [Fact]
        public void NewArrivalCountsOnlyUnreadNoticesNotSeenAtTheLastUpdateAndBalloonsTheImportantOne()
        {
            var plain = new DeliveryMessage { obtato_message_type = ObtatoMessageType.Delivery, id = 1, heading = "通常", read_flag = 0, priority = 1, product_id = new int?[] { 1200 } };
            var important = new DeliveryMessage { obtato_message_type = ObtatoMessageType.Delivery, id = 2, heading = "重要", read_flag = 0, importance = true, priority = 9, product_id = new int?[] { 3170 } };
            var read = new DeliveryMessage { obtato_message_type = ObtatoMessageType.Delivery, id = 3, heading = "既読", read_flag = 1 };
            var personal = new DeliveryMessage { obtato_message_type = ObtatoMessageType.Personal, perid = "P", heading = "あなたへ", read_flag = 0 };
            var arrival = new NewArrival();

            arrival.Update(new[] { plain, important, read, personal }, new MyPageMessage[0]);

            Assert.Equal(3, arrival.TotalInfoCount);
            Assert.Equal(1, arrival.ImportantInfoCount);
            Assert.Equal("重要", arrival.BalloonMessage);
            Assert.Equal(System.Windows.Forms.ToolTipIcon.Info, arrival.Icon);

            arrival.Update(new[] { plain, important, read, personal }, new MyPageMessage[0]);
            Assert.Equal(0, arrival.TotalInfoCount);
            Assert.Null(arrival.BalloonMessage);

            var mypage = new MyPageMessage(new Obtato.CommonApp.CCProxy.Communication.DataDef.MyPageMessage { MessageId = "M1", Message = "登録をお願いします" });
            arrival.Update(new[] { plain }, new[] { mypage });
            Assert.Equal(1, arrival.ImportantInfoCount);
            Assert.Equal("登録をお願いします", arrival.BalloonMessage);
            Assert.Equal(System.Windows.Forms.ToolTipIcon.Warning, arrival.Icon);
        }

        [Theory]
        [InlineData(new string[0], "None", null)]
        [InlineData(new[] { "/dataopen" }, "DataOpen", null)]
        [InlineData(new[] { "/DATAOPEN", "olrenkei" }, "DataOpen_OLRenkei", null)]
        [InlineData(new[] { "/PRODUCT:1219", "/DATAOPEN" }, "DataOpen", null)]
        [InlineData(new[] { "/product:1219" }, "Product", 1216)]
        [InlineData(new[] { "/PRODUCT:1210" }, "Product", 1210)]
        [InlineData(new[] { "/PRODUCT:abc" }, "Product", null)]
        [InlineData(new[] { "/silent" }, "Hidden", null)]
        [InlineData(new[] { "/LOGON", "/SERVICE" }, "Logon", null)]
        public void TheStartArgumentsGiveTheReasonAndTheProductOfTheStart(string[] args, string reason, int? productCode)
        {
            var state = new StartupState(args);

            Assert.Equal(reason, state.Reason.ToString());
            Assert.Equal(productCode, state.ProductCode);
        }

        [Fact]
        public void TheSameToolStartedAgainWithinThreeSecondsIsNotStartedTwice()
        {
            var limitter = ProcessStartLimitter.Instance;
            var tool = new System.Diagnostics.ProcessStartInfo(Path.Combine(folder, "YmUpdate.exe"), "\"" + Guid.NewGuid().ToString("N") + "\"");
            var other = new System.Diagnostics.ProcessStartInfo(tool.FileName, "\"" + Guid.NewGuid().ToString("N") + "\"");

            Assert.True(limitter.CanStartProcess(tool));
            Assert.False(limitter.CanStartProcess(tool));
            Assert.True(limitter.CanStartProcess(other));
        }
    }
}
