using System.Globalization;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.YmActivateProxy.Managed;

namespace Obtato.MessageCenter.Client.Ymc.OpeLog
{
    /// <summary>
    /// マイポータルから起動したツールの種類 (操作ログの SubTarget)
    /// </summary>
    internal enum LaunchProductType
    {
        Support,
        OnlineUpdate,
        ToolAndManual,
        BackupTool,
        VersionInformation,
        LicenseManager,
        NetworkSetting,
    }

    /// <summary>
    /// 操作ログ (起動プロキシの操作ログに Type / Target / SubTarget を書いて確定します)。
    /// 操作の識別子は "DMP000-010" のような画面・操作のコードです。
    /// </summary>
    internal class OpeLogger18
    {
        private static readonly OpeLogger18 instance = new OpeLogger18();

        protected OpeLogger18()
        {
        }

        public static OpeLogger18 Instance
        {
            get { return instance; }
        }

        /// <summary>操作を記録します。detail は SubTarget に文字列で書きます (null なら書きません)。</summary>
        public void WriteOperationLog(string target, object detail)
        {
            Write("Operation", target, detail == null ? null : detail.ToString());
        }

        /// <summary>製品に対する操作を記録します。product は製品コード (int) か起動情報 (LauncherInfo) です。</summary>
        public void WriteProductOperationLog(string target, object product = null)
        {
            string code = null;
            var launcher = product as LauncherInfo;
            if (launcher != null)
            {
                code = launcher.Code.ToString(CultureInfo.InvariantCulture);
            }
            else if (product != null)
            {
                code = string.Format(CultureInfo.InvariantCulture, "{0}", product);
            }
            Write("ProductOperation", target, code);
        }

        protected static void Write(string type, string target, string subTarget)
        {
            try
            {
                StartupProxy.WriteOpeLogString17("Type", type);
                StartupProxy.WriteOpeLogString17("Target", target);
                if (subTarget != null)
                {
                    StartupProxy.WriteOpeLogString17("SubTarget", subTarget);
                }
                StartupProxy.WriteOpeLogFlush17();
            }
            catch (System.Exception ex)
            {
                // 操作ログが書けなくても操作は続ける
                Log.Logger.Instance.Warn(new Log.MaintenanceCode(61410, 1000), "操作ログを書けませんでした。", ex);
            }
        }
    }

    /// <summary>
    /// マイポータル自身の操作ログ (起動、設定画面、製品ツールの起動)。
    /// </summary>
    internal class OpeLogger : OpeLogger18
    {
        private static readonly OpeLogger instance = new OpeLogger();

        private OpeLogger()
        {
        }

        public static new OpeLogger Instance
        {
            get { return instance; }
        }

        /// <summary>ログオン時にマイポータルが起動した</summary>
        public void StartupUserExec()
        {
            Write("Startup", "DMP900-010", "Logon");
        }

        /// <summary>設定画面を開いた</summary>
        public void ViewConfigDialog()
        {
            Write("Operation", "DMP900-020", null);
        }

        /// <summary>製品のツールを起動した</summary>
        public void LaunchObtatoProduct(int productCode, LaunchProductType type)
        {
            Write("Launch", productCode.ToString(CultureInfo.InvariantCulture), type.ToString());
        }
    }
}
