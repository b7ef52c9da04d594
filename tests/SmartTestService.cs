using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.Drive.StandInServer;
using Obtato.Kaikei.SmartRelation.Biz;
using Obtato.Kaikei.SmartRelation.Interop;

namespace Obtato.Tests
{
    /// <summary>
    /// The smart service of the loopback stand-in, with the debug settings of the communication
    /// center pointing at it and a user signed in there; the installed modules (the startup folder
    /// and the drive's ..\yd\ with the proxy module, resolved literally here); and a book of the engine stand-in
    /// (the sample shipped with it) whose office the service holds transactions and vouchers for.
    /// </summary>
    internal sealed class SmartTestService : IDisposable
    {
        private const string ServiceUrlKey = @"SOFTWARE\Obtato\CCDebugBuild\ServiceURL";
        private const string ModulesKey = @"Software\Obtato\Modules\SmartTests";

        internal readonly string Folder = Path.Combine(Path.GetTempPath(), "Smart_" + Guid.NewGuid().ToString("N"));
        internal readonly DriveStandInServer Server;
        internal readonly TokenInfo Tokens;

        internal SmartTestService()
        {
            Server = new DriveStandInServer(Path.Combine(Folder, "service"));
            Server.Start();
            using (var key = Registry.LocalMachine.CreateSubKey(ServiceUrlKey))
            {
                key.SetValue("AuthTokenURL", Server.CommunicationCenterRoot + "auth/token");
                key.SetValue("UinfoAccessRightURL", Server.CommunicationCenterRoot + "user/access-right");
                foreach (var setting in SmartServiceApi.Settings(Server.SmartRoot))
                {
                    key.SetValue(setting.Key, setting.Value);
                }
            }
            CommunicationCenterSetup.InstallStartupModule(Folder, ModulesKey);
            TokenManagerSigleton.Reset(null);
            Tokens = new GetTokensBiz().Execute(CommunicationCenterSetup.SignIn(Server, "smart@example.com")).TokenInfo;

            Directory.CreateDirectory(Path.Combine(Folder, "book"));
            File.Copy(Path.Combine(Path.GetDirectoryName(Source()), "..", "stubs", "KmSmartBiz", SmartBook.FileName), Path.Combine(Folder, "book", SmartBook.FileName));
            Environment.SetEnvironmentVariable(SmartBook.FolderVariable, Path.Combine(Folder, "book"));
        }

        /// <summary>The book's office, which the service knows by this token.</summary>
        internal Guid Office
        {
            get { return SmartBook.Load().KaishaGUID; }
        }

        internal string AccessToken
        {
            get { return Tokens.AccessToken; }
        }

        /// <summary>Calls the accounting program's entry (part 106) with the communication center's module loaded.</summary>
        internal static T ThroughCommunicationCenter<T>(Func<T> call)
        {
            var setup = new Obtato.CommonApp.CCProxy.CCProxySetup();
            setup.Setup();
            try
            {
                return call();
            }
            finally
            {
                setup.Teardown();
            }
        }

        /// <summary>The book's chart of accounts as the accounting side writes it for the service (a temporary file).</summary>
        internal static string Chart(ISmartManager manager)
        {
            KamokuCache.Instance.Resync(manager, KamokuCache.KamokuResyncTarget.Latest, false);
            try
            {
                return KamokuList.Create(manager, new KoteiKanjoManager()).Dump();
            }
            finally
            {
                KamokuCache.Clear();
            }
        }

        /// <summary>The engine stand-in over the book.</summary>
        internal static ISmartManager Engine()
        {
            var manager = KmSmartBiz.CreateSmartManager();
            manager.Initialize();
            return manager;
        }

        /// <summary>Gives the service these transactions (JSON objects) for the book's office.</summary>
        internal void Hold(params string[] dealings)
        {
            var folder = Path.Combine(Server.Smart.Folder, Office.ToString());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "dealings.json"), "[" + string.Join(",", dealings) + "]");
        }

        /// <summary>
        /// A transaction as the service sends it: details "debit_credit_flag/account name/amount/tax
        /// type/tax rate type", e.g. "1/現金/11000/0/0".
        /// </summary>
        internal static string Dealing(string id, string date, string summary, params string[] details)
        {
            var lines = details.Select((d, i) => d.Split('/')).Select((f, i) => string.Format(
                "{{\"dealing_detail_id\":\"{0}\",\"debit_credit_flag\":{1},\"display_order\":{0},\"kanjo_id\":null,\"kanjo_name\":\"{2}\","
                + "\"amount\":{3},\"tax_amount\":0,\"tax_type\":{4},\"tax_rate_type\":{5},\"error_kind\":0}}", i + 1, f[0], f[1], f[2], f[3], f[4]));
            return string.Format("{{\"dealing_id\":\"{0}\",\"dealing_date\":\"{1}\",\"dealing_summary\":\"{2}\",\"has_image\":false,"
                + "\"dealing_service_cooperation_id\":0,\"dealing_kind\":3,\"uncertain_dealing_flag\":false,\"dealing_error_kind\":0,"
                + "\"dealing_detail_array\":[{3}]}}", id, date, summary, string.Join(",", lines));
        }

        public void Dispose()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(ServiceUrlKey, true))
            {
                foreach (var name in SmartServiceApi.Settings(string.Empty).Keys.Concat(new[] { "AuthTokenURL", "UinfoAccessRightURL" }))
                {
                    key?.DeleteValue(name, false);
                }
            }
            Registry.LocalMachine.DeleteSubKeyTree(ModulesKey, false);
            Environment.SetEnvironmentVariable(SmartBook.FolderVariable, null);
            Server.Dispose();
            TokenManagerSigleton.Reset(null);
            if (File.Exists(TokenInfo.FileName))
            {
                File.Delete(TokenInfo.FileName);
            }
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        private static string Source([CallerFilePath] string path = "")
        {
            return path;
        }
    }
}
