using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using Microsoft.Win32;
using Obtato.Drive.StandInServer;
using Obtato.UserRegistration;
using Obtato.UserRegistration.Common.Communicate;
using Obtato.UserRegistration.Common.Communicate.DataDef;
using Obtato.UserRegistration.Model;
using Obtato.UserRegistration.Suggestion.ViewModel;
using Suggestion = Obtato.UserRegistration.Suggestion.Communicate;
using Obtato.UserRegistration.ViewModel;
using Xunit;

namespace Obtato.Tests
{
    /// <summary>
    /// The user registration program (083) against the registration services of the loopback
    /// stand-in: the client's addresses come from the debug registry key it reads.
    /// </summary>
    public class Part083_UserRegistrationTests : IDisposable
    {
        private const string ServiceUrlKey = @"SOFTWARE\Obtato\CCDebugBuild\ServiceURL";
        private const string ModulesKey = @"Software\Obtato\Modules\Part083Tests";

        private readonly string folder = Path.Combine(Path.GetTempPath(), "Part083_" + Guid.NewGuid().ToString("N"));
        private readonly DriveStandInServer server;

        public Part083_UserRegistrationTests()
        {
            server = new DriveStandInServer(folder);
            server.Start();
            PointAt("http://127.0.0.1:" + server.Port);
            // The installed startup module: the web client takes its proxy setting from the startup
            // proxy in the drive folder beside it (..\yd\, resolved literally here).
            CommunicationCenterSetup.InstallStartupModule(folder, ModulesKey);
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceUrlKey))
            {
                key.DeleteValue("GetPublicKeyURL", false);
                key.DeleteValue("UserRegistrationURL", false);
                key.DeleteValue("RegisterObtatoIDURL", false);
            }
            Registry.LocalMachine.DeleteSubKeyTree(ModulesKey, false);
            server.Dispose();
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private static void PointAt(string root)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceUrlKey))
            {
                key.SetValue("GetPublicKeyURL", root + "/ur/public-key");
                key.SetValue("UserRegistrationURL", root + "/ur/registration");
                key.SetValue("RegisterObtatoIDURL", root + "/ur/obtato-id");
            }
        }

        private static InputModel Entered(string id)
        {
            var model = new InputModel();
            model.SerialNum.Input = "ABCD1234567";
            model.ObtatoId.Input = id;
            model.Password.Input = "pass-1234";
            model.UserLastName.Input = "山田";
            model.UserFirstName.Input = "花子";
            model.Post1 = "123";
            model.Post2 = "4567";
            model.Tel1.Input = "03";
            model.Tel2.Input = "1234";
            model.Tel3.Input = "5678";
            model.PrefectureCd.ID = "13";
            model.Type.ID = "2";
            model.Enquete1.IsChecked = true;
            return model;
        }

        private static UserRegistrationResultInfo Send(RegisterFlag flag, InputModel model)
        {
            var key = new GetPublicKeyBiz().Execute();
            Assert.Equal(Status.Success, key.Status);
            return new UserRegistBiz().Execute((int)flag, model, key.Modules, key.Exponent);
        }

        [Fact]
        public void SendingARegistrationStoresWhatWasEnteredAndReportsSuccess()
        {
            var result = Send(RegisterFlag.CheckAndRegist, Entered("hanako@example.com"));

            Assert.Equal(Status.Success, result.Status);
            Assert.Equal("/icare/regist/complete", new Uri(result.Url).AbsolutePath);
            var stored = server.UserRegistration.Registered["hanako@example.com"];
            Assert.Equal("pass-1234", stored["password"]);
            Assert.Equal("山田", stored["user_last_name"]);
            Assert.Equal("ABCD1234567", stored["serial_num"]);
            Assert.Equal("1", stored["register_flag"]);
            var business = (Dictionary<string, object>)stored["bns_grp"];
            Assert.Equal("1234567", business["post"]);
            Assert.Equal("03-1234-5678", business["tel"]);
            Assert.Equal("13", business["prefecture_cd"]);
            var answers = ((IEnumerable)((Dictionary<string, object>)stored["enquete"])["questions"])
                .Cast<Dictionary<string, object>>().ToDictionary(q => (string)q["question_no"], q => (string)q["answer_no"]);
            Assert.Equal("2", answers["Q1"]);
            Assert.Equal("1", answers["Q7-1"]);
            Assert.Equal("0", answers["Q7-2"]);
        }

        [Fact]
        public void ACheckStoresNothingAndATakenIdIsSentBackToItsPage()
        {
            Assert.Equal(Status.Success, Send(RegisterFlag.Check, Entered("taro@example.com")).Status);
            Assert.False(server.UserRegistration.Registered.ContainsKey("taro@example.com"));
            Assert.Equal(Status.Success, Send(RegisterFlag.CheckAndRegist, Entered("taro@example.com")).Status);

            var again = Entered("taro@example.com");
            again.ObtatoId_check = "taro@example.com";
            again.Password_check = "pass-1234";
            var result = Send(RegisterFlag.CheckAndRegist, again);

            Assert.Equal(Status.Warning, result.Status);
            again.SetValiInfo(result, RegState.Confirm);
            Assert.True(again.ObtatoId.IsValid);
            Assert.Equal("このIDは既に登録されています。", again.ObtatoId.Message);
            Assert.False(again.Password.IsValid);
            Assert.Equal(RegState.Registration, again.IsValiControl);
        }

        [Fact]
        public void LocalChecksCatchAMismatchedIdAndAPartlyFilledNumberOnTheCurrentPageOnly()
        {
            var model = Entered("jiro@example.com");
            model.ObtatoId_check = "jiro@example.org";
            model.Password_check = "pass-1234";
            model.Tel2.Input = "";

            model.LocalValidationCheck(RegState.Registration);
            Assert.True(model.ObtatoId.IsValid);
            Assert.False(model.Password.IsValid);
            Assert.False(model.Tel2.IsValid);
            Assert.Equal(RegState.Registration, model.IsValiControl);

            model.LocalValidationCheck(RegState.Contact);
            Assert.False(model.ObtatoId.IsValid);
            Assert.False(model.Tel1.IsValid);
            Assert.True(model.Tel2.IsValid);
            Assert.False(model.Tel3.IsValid);
            Assert.Equal(RegState.Contact, model.IsValiControl);
        }

        [Fact]
        public void ServerAndNetworkFailuresComeBackAsErrors()
        {
            // A key the server did not hand out: it cannot read the request and answers 400.
            using (var rsa = new RSACryptoServiceProvider(2048))
            {
                var p = rsa.ExportParameters(false);
                var modulus = Convert.ToBase64String(new byte[] { 0 }.Concat(p.Modulus).ToArray());
                var result = new UserRegistBiz().Execute((int)RegisterFlag.CheckAndRegist, Entered("saburo@example.com"), modulus, Convert.ToBase64String(p.Exponent));
                Assert.Equal(Status.Error, result.Status);
                Assert.Equal(StatusType.UnKnown, result.StatusType);
            }
            Assert.Empty(server.UserRegistration.Registered);

            // Nothing listening: the public key cannot be had.
            int closed = Obtato.Drive.StandInServer.DriveStandInServer.FreePort();
            PointAt("http://127.0.0.1:" + closed);
            var key = new GetPublicKeyBiz().Execute();
            Assert.Equal(Status.Error, key.Status);
            Assert.Equal(StatusType.NetWorkError, key.StatusType);
            Assert.Null(key.Modules);
        }

        [Fact]
        public void TheLoginSuggestionRegistersAnIdOnceWithTheMailChoice()
        {
            var entered = new RegisterObtatoIDViewModel(null);
            entered.UserLastName.Input = "佐藤";
            entered.ObtatoID.Input = "shiro@example.com";
            entered.Password.Input = "pass-5678";
            entered.IsMailPermited.IsChecked = false;
            var key = new Suggestion.GetPublicKeyBiz().Execute();

            var first = new Suggestion.RegisterObtatoIDBiz().Execute(entered, key.Modules, key.Exponent);
            Assert.Equal(Suggestion.Status.Success, first.Status);
            var stored = server.UserRegistration.Registered["shiro@example.com"];
            Assert.Equal("佐藤", stored["user_last_name"]);
            Assert.Equal("", stored["user_first_name"]);
            Assert.Equal(0, stored["mail_permission_flag"]);

            var again = new Suggestion.RegisterObtatoIDBiz().Execute(entered, key.Modules, key.Exponent);
            Assert.Equal(Suggestion.Status.Warning, again.Status);
            Assert.Equal("obtato_id", again.ErrorFieldList.Single().FieldName);
        }

        [Fact]
        public void TheCommandLineGivesTheModeAndTheSerialNumber()
        {
            var registration = new StartupState(new[] { "/x", "/s:abcd1234567" });
            Assert.Equal(ApplicationMode.UserRegistration, registration.Mode);
            Assert.Equal("ABCD1234567", registration.SerialNumber);

            Assert.Null(new StartupState(new[] { "/s:abc1234567" }).SerialNumber);
            Assert.Equal(ApplicationMode.LoginSuggest, new StartupState(new[] { "/SUGGEST" }).Mode);
        }
    }
}
