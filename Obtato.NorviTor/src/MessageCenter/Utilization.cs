/*
 * Builds a short report of how a local messaging client and its Windows service are set up and
 * running, encoded as a hex flag string. The constructor first checks the current Windows
 * identity. Under the system account it stops there, leaves both nested snapshots null, and
 * ToString returns an empty string. Otherwise Service reads the installed service list and then
 * the registry, and Client reads a config file and the process list. ToString then folds both
 * snapshots into eight flag bits.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Security.Principal;
using System.ServiceProcess;
using Microsoft.Win32;
using Obtato.MessageCenter.Client.Files;

namespace Obtato.NorviTor.MessageCenter
{
    internal class Utilization
    {
        #region コンストラクタ

        /// <summary>
        /// Every value is gathered once, here. The properties are snapshots and nothing in this
        /// class refreshes them.
        /// </summary>
        public Utilization()
        {
            GetUtilization();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// システムアカウントで実行されているかを取得します。
        /// </summary>
        public bool IsSystem { get; private set; }

        /// <summary>
        /// サービスの利用状況を取得します。
        /// </summary>
        internal Service ServiceUtilization { get; private set; }

        /// <summary>
        /// クライアントの利用状況を取得します。
        /// </summary>
        internal Client ClientUtilization { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// Bits: 1 service list readable, 2 service registered, 4 not disabled, 8 neither stopped
        /// nor stopping, 16 and 32 the two ShowWindow settings, 64 notify level 0, 128 client
        /// process found. For example, available, registered, enabled and running gives 1+2+4+8 =
        /// 15, formatted as "000F". Flags stay within 0–255, so the result is always the literal
        /// "00" plus two uppercase hex digits.
        /// </summary>
        public override string ToString()
        {
            // This check must come first, because under the system account both snapshot
            // properties are null.
            if (IsSystem) return string.Empty;

            int flags = 0;
            flags |= ServiceUtilization.IsAvailable ? 1 : 0;
            flags |= ServiceUtilization.IsRegistered ? 2 : 0;
            flags |= !ServiceUtilization.IsInvalid ? 4 : 0;
            // An unregistered or unlisted service is recorded with status Running, so this bit is
            // also set in that case.
            flags |= ServiceUtilization.Status != ServiceControllerStatus.Stopped
                && ServiceUtilization.Status != ServiceControllerStatus.StopPending ? 8 : 0;
            flags |= ClientUtilization.IsStartByService ? 16 : 0;
            flags |= ClientUtilization.IsStartByProduct ? 32 : 0;
            flags |= ClientUtilization.MinimumNotifyLevel == 0 ? 64 : 0;
            flags |= ClientUtilization.IsRunning ? 128 : 0;
            return string.Format("00{0:X2}", flags);
        }

        private void GetUtilization()
        {
            // The identity is disposed as soon as IsSystem has been read; nothing else from it is
            // kept.
            using (var identity = WindowsIdentity.GetCurrent())
            {
                IsSystem = identity.IsSystem;
                if (IsSystem) return;
            }

            ServiceUtilization = new Service();
            ClientUtilization = new Client();
        }

        #endregion

        internal class Client
        {
            #region フィールド

            /// <summary>
            /// Passed to GetProcessesByName, which matches process names given without the .exe
            /// extension.
            /// </summary>
            private const string ProcessName = "YmMcClient";

            #endregion

            #region コンストラクタ

            [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
            public Client()
            {
                GetClientInformation();
            }

            #endregion

            #region プロパティ

            public bool IsStartByService { get; private set; }

            public bool IsStartByProduct { get; private set; }

            public int MinimumNotifyLevel { get; private set; }

            public bool IsRunning { get; private set; }

            #endregion

            #region メソッド

            [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
            private void GetClientInformation()
            {
                var config = ConfigFile.Load();
                // A section missing from the file takes the same default as a missing file.
                IsStartByService = (config.Service ?? new ConfigFile.ServiceConfig()).ShowWindow;
                IsStartByProduct = (config.ProductStart ?? new ConfigFile.ProductStartConfig()).ShowWindow;
                MinimumNotifyLevel = (config.Notification ?? new ConfigFile.NotificationConfig()).Level;

                try
                {
                    // Any match counts as running, however many processes share the name.
                    var processes = Process.GetProcessesByName(ProcessName);
                    IsRunning = processes.Length != 0;
                }
                catch
                {
                    // Any failure while listing processes is reported as not running instead of
                    // being thrown.
                    IsRunning = false;
                }
            }

            #endregion
        }

        internal class Service
        {
            #region フィールド

            /// <summary>
            /// Compared case-insensitively against installed service names, and also used as the
            /// registry subkey name.
            /// </summary>
            private const string ServiceName = "ObtatoClientService";

            #endregion

            #region コンストラクタ

            /// <summary>
            /// The registry read runs second, so a missing or unreadable service key can clear the
            /// IsRegistered value that the service lookup set.
            /// </summary>
            public Service()
            {
                GetServiceInformation();
                GetServiceRegistry();
            }

            #endregion

            #region プロパティ

            public bool IsAvailable { get; private set; }

            public bool IsRegistered { get; private set; }

            public bool IsInvalid { get; private set; }

            public ServiceControllerStatus Status { get; private set; }

            #endregion

            #region メソッド

            /// <summary>
            /// If GetServices throws, services stays null. The lookup below then throws inside its
            /// own try, and the empty catch keeps the not-registered, Running defaults.
            /// </summary>
            private void GetServiceInformation()
            {
                ServiceController[] services = null;
                try
                {
                    services = ServiceController.GetServices();
                    IsAvailable = true;
                }
                catch
                {
                    IsAvailable = false;
                    IsRegistered = false;
                    Status = ServiceControllerStatus.Running;
                }

                try
                {
                    // These defaults are reset before the search, so a name that is not in the
                    // list yields not registered with status Running.
                    IsRegistered = false;
                    Status = ServiceControllerStatus.Running;
                    // Both sides are lowercased, so "obtatoclientservice" matches
                    // "ObtatoClientService".
                    if (services.Any(s => s.ServiceName.ToLower() == ServiceName.ToLower()))
                    {
                        var service = services.First(s => s.ServiceName.ToLower() == ServiceName.ToLower());
                        if (service != null)
                        {
                            IsRegistered = true;
                            Status = service.Status;
                        }
                    }
                }
                catch
                {
                }
            }

            private void GetServiceRegistry()
            {
                // Gives System\CurrentControlSet\services\ObtatoClientService under
                // HKEY_LOCAL_MACHINE, the standard location of a Windows service's settings.
                var path = Path.Combine("System\\CurrentControlSet\\services", ServiceName);
                RegistryKey key = null;
                int? start = null;
                try
                {
                    // OpenSubKey returns null when the key is absent. The next line then throws,
                    // and the catch handles it the same way as a missing or non-integer Start
                    // value.
                    key = Registry.LocalMachine.OpenSubKey(path);
                    start = (int)key.GetValue("Start");
                    // A Start value of 4 is the Windows start type for a disabled service.
                    IsInvalid = start.Value == 4;
                }
                catch
                {
                    // A failure here overrides the earlier lookup and reports the service as
                    // unregistered and not disabled.
                    IsRegistered = false;
                    IsInvalid = false;
                }
                finally
                {
                    if (key != null)
                    {
                        key.Close();
                    }
                }
            }

            #endregion
        }
    }
}
