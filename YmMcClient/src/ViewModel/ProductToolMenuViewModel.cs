/*
 * Backs the product toolbar menu: InitializeCommands binds each command property to a private
 * handler that starts an external program, shows version information, or opens a web page for a
 * product. The product comes either from the command argument, cast to LauncherInfo, or from the
 * main view model's tab selector through SelectedItem. After ExecProcess returns true, a handler
 * writes an OpeLogger18 operation log with a DMP code, an application log line and an OpeLogger
 * launch record keyed by product code. Most handlers catch every exception and log it instead of
 * rethrowing, so a failed launch leaves the menu usable.
 */
using System;
using System.Linq;
using System.Diagnostics;

using Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.Properties;
using Obtato.MessageCenter.Client.Ymc.OpeLog;
using System.IO;

namespace Obtato.MessageCenter.Client.ViewModel
{
    /// <summary>
    /// ツールバーメニューのビューモデルクラスです。
    /// </summary>
    internal class ProductToolMenuViewModel : LauncherViewModelBase
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="mainViewModel">メインウィンドウのビューモデル</param>
        public ProductToolMenuViewModel(InformationWindowViewModel mainViewModel)
            : base(mainViewModel)
        {
        }

        #region コマンド

        /// <summary>
        /// サポート問合せ票起動コマンドです。
        /// </summary>
        public DelegateCommand<object> ExecSupportCommand { get; private set; }

        /// <summary>
        /// オンラインアップデート起動コマンドです。
        /// </summary>
        public DelegateCommand<object> ExecOnlineUpdateCommand { get; private set; }

        /// <summary>
        /// オンラインアップデート起動コマンド（操作ログ採取有）です。
        /// </summary>
        public DelegateCommand<object> ExecOnlineUpdateWithLoggingCommand { get; private set; }

        /// <summary>
        /// ツールとマニュアル起動コマンドです。
        /// </summary>
        public DelegateCommand<object> ViewToolAndManualCommand { get; private set; }

        /// <summary>
        /// 一括バックアップツール起動コマンドです。
        /// </summary>
        public DelegateCommand ExecBackupToolCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// 「サポートサービス」を開くコマンド
        /// </summary>
        public DelegateCommand ExecSupportServiceCommand
        {
            get;
            private set;
        }

        /// <summary>
        /// FAQを開くコマンドです。
        /// </summary>
        public DelegateCommand<object> ExecFaqCommand { get; private set; }

        /// <summary>
        /// バージョン情報の起動コマンドです。
        /// </summary>
        public DelegateCommand<object> ExecVersionInfoCommand { get; private set; }

        /// <summary>
        /// 選択された製品情報です。
        /// </summary>
        private LauncherInfo SelectedItem
        {
            get
            {
                // Returns null when the main view model or its tab selector is missing, and also
                // when the selector has nothing selected.
                if (MainViewModel != null &&
                    MainViewModel.ProductTabSelector != null)
                {
                    return MainViewModel.ProductTabSelector.SelectedItem;
                }
                return null;
            }
        }


        /// <summary>ホーム画面か</summary>
        public bool IsHomeView
        {
            // True whenever SelectedItem is null, so a missing main view model or tab selector
            // also counts as the home view.
            get { return this.SelectedItem == null; }
        }

        #endregion


        #region プロパティ

        /// <summary>
        /// コマンドを初期化します。
        /// </summary>
        protected override void InitializeCommands()
        {
            // Each command property stays null until this runs. The backup tool and support
            // service handlers take no argument and read their data from the main view model, so
            // they use the plain DelegateCommand.
            this.ExecSupportCommand = new DelegateCommand<object>(this.ExecSupport);
            this.ExecOnlineUpdateCommand = new DelegateCommand<object>(this.ExecOnlineUpdate);
            this.ExecOnlineUpdateWithLoggingCommand = new DelegateCommand<object>(this.ExecOnlineUpdateWithLogging);
            this.ViewToolAndManualCommand = new DelegateCommand<object>(this.ViewToolAndManual);
            this.ExecBackupToolCommand = new DelegateCommand(this.ExecBackupTool);
            this.ExecSupportServiceCommand = new DelegateCommand(this.ExecSupportService);
            this.ExecFaqCommand = new DelegateCommand<object>(this.ExecFaq);
            this.ExecVersionInfoCommand = new DelegateCommand<object>(this.ExecVersionInfo);
        }

        /// <summary>
        /// コマンド実行時の処理です。
        /// </summary>
        /// <param name="source">コマンド引数</param>
        private void ExecSupport(object source)
        {
            // Declared outside the try so the catch can log whatever value arg had reached. It is
            // empty if the cast or the ProductPath read failed, otherwise it is the product path,
            // or its directory once GetDirectoryName has run.
            var arg = string.Empty;
            try
            {
                // If source is not a LauncherInfo, productInfo is null and the ProductPath read
                // throws, which lands in the outer catch.
                var productInfo = source as LauncherInfo;
                arg = productInfo.ProductPath;
                var startInfo = new ProcessStartInfo();
                // サポートツール
                arg = Path.GetDirectoryName(arg);
                // The helper is looked up beside the product executable: a ProductPath of
                // X\app.exe gives working directory X and file X\SupportHelper.exe.
                startInfo.WorkingDirectory = arg;
                startInfo.FileName = Path.Combine(arg, "SupportHelper.exe");

                // All three logs are written only when ExecProcess returns true; a false result
                // ends the handler with no log at all.
                if (this.ExecProcess(startInfo))
                {
                    // 操作ログ採取
                    OpeLogger18.Instance.WriteProductOperationLog("DMP050-050", productInfo);

                    // アプリログ
                    var sb = new System.Text.StringBuilder();
                    sb.Append("「サポート問合せ票」を起動しました。");

                    // Maintenance code 61408 is shared by this menu. The second number is 2 for
                    // this success and 2002 for its failure, matching 3/2003, 4/2004, 5/2005 and
                    // 8/2008 in the other handlers.
                    Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 2), sb.ToString(), null);

                    // 操作ログ採取
                    int productCode;
                    try
                    {
                        // The code is read from the tab selector, not from productInfo. If nothing
                        // is selected, the null dereference is caught and 9009 is recorded
                        // instead.
                        productCode = MainViewModel.ProductTabSelector.SelectedItem.Code;
                    }
                    catch
                    {
                        productCode = 9009;
                    }

                    OpeLogger.Instance.LaunchObtatoProduct(productCode, LaunchProductType.Support); 
                }
            }
            catch (Exception e)
            {
                // エラーログ
                var sb = new System.Text.StringBuilder();

                sb.AppendLine("「サポート問合せ票」の起動に失敗しました。");
                sb.AppendFormat("パラメーター：{0}", arg);

                Logger.Instance.Error(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 2002),
                    sb.ToString(), e);
            }
        }

        /// <summary>
        /// コマンド実行時の処理です。
        /// </summary>
        /// <param name="source">コマンド引数</param>
        private void ExecOnlineUpdateWithLogging(object source)
        {
            // The DMP050-030 operation log is written before the launch and outside any try, so it
            // is recorded even when the update fails to start. The plain ExecOnlineUpdateCommand
            // does not write it.
            var productInfo = source as LauncherInfo;
            // 操作ログ採取
            OpeLogger18.Instance.WriteProductOperationLog("DMP050-030", productInfo);
            this.ExecOnlineUpdate(source);
        }

        /// <summary>
        /// コマンド実行時の処理です。
        /// </summary>
        /// <param name="source">コマンド引数</param>
        private void ExecOnlineUpdate(object source)
        {
            var arg = string.Empty;
            try
            {
                // The updater is taken from beside this client's startup executable, not the
                // product; the product path is only passed to it as the argument.
                var path = this.MainViewModel.CommonModuleData.YmStartupInfo.StartupPath;

                var launchInfo = source as LauncherInfo;
                arg = launchInfo.ProductPath;
                var startInfo = new ProcessStartInfo();
                path = Path.GetDirectoryName(path);
                startInfo.WorkingDirectory = path;
                startInfo.FileName = Path.Combine(path, @"YmUpdate.exe");
                // Quoting keeps a path with spaces as one argument: a ProductPath of X\A B\app.exe
                // is passed as "X\A B\app.exe".
                startInfo.Arguments = string.Format("\"{0}\"", arg);

                if (this.ExecProcess(startInfo))
                {
                    // アプリログ
                    var sb = new System.Text.StringBuilder();
                    sb.Append("「オンラインアップデート」を起動しました。");

                    Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 3), sb.ToString(), null);

                    // 操作ログ採取
                    int productCode;
                    try
                    {
                        productCode = MainViewModel.ProductTabSelector.SelectedItem.Code;
                    }
                    catch
                    {
                        productCode = 9009;
                    }

                    OpeLogger.Instance.LaunchObtatoProduct(productCode, LaunchProductType.OnlineUpdate); 
                }
            }
            catch (Exception e)
            {
                // エラーログ
                var sb = new System.Text.StringBuilder();

                sb.AppendLine("「オンラインアップデート」の起動に失敗しました。");
                sb.AppendFormat("パラメーター：{0}", arg);

                Logger.Instance.Error(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 2003),
                    sb.ToString(), e);
            }
        }

        /// <summary>
        /// コマンド実行時の処理です。
        /// </summary>
        /// <param name="source">コマンド引数</param>
        private void ViewToolAndManual(object source)
        {
            try
            {
                var productInfo = source as LauncherInfo;
                // ManualPath is used unchanged as both FileName and WorkingDirectory. Unlike the
                // other launchers, no directory is split off.
                var arg = productInfo.ManualPath;
                var startInfo = new ProcessStartInfo();
                startInfo.WorkingDirectory = arg;
                startInfo.FileName = arg;

                // As with the other launchers, the success logs depend only on the ExecProcess
                // result. A null productInfo throws on the ManualPath read and goes to the catch,
                // which logs no path.
                if (this.ExecProcess(startInfo))
                {
                    // 操作ログ採取
                    OpeLogger18.Instance.WriteProductOperationLog("DMP050-040", productInfo);

                    // アプリログ
                    var sb = new System.Text.StringBuilder();
                    sb.Append("「ツールとマニュアル」を表示しました。");

                    Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 4), sb.ToString(), null);

                    // 操作ログ採取
                    int productCode;
                    try
                    {
                        productCode = MainViewModel.ProductTabSelector.SelectedItem.Code;
                    }
                    catch
                    {
                        productCode = 9009;
                    }

                    OpeLogger.Instance.LaunchObtatoProduct(productCode, LaunchProductType.ToolAndManual);
                }
            }
            catch (Exception e)
            {
                var sb = new System.Text.StringBuilder();
                sb.Append("「ツールとマニュアル」の表示に失敗しました。");

                Logger.Instance.Error(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 2004), sb.ToString(), e);
            }
        }

        /// <summary>
        /// 一括バックアップツールを起動します。
        /// </summary>
        private void ExecBackupTool()
        {
            try
            {
                // Uses the shared BackupToolInfo rather than a command argument, so it can run
                // from any tab. The working directory is the folder of its ProductPath.
                var productInfo = this.MainViewModel.CommonModuleData.BackupToolInfo;
                var executePath = productInfo.ProductPath;
                var startInfo = new ProcessStartInfo();
                startInfo.WorkingDirectory = Path.GetDirectoryName(executePath);
                startInfo.FileName = executePath;

                if (this.ExecProcess(startInfo))
                {
                    // 操作ログ採取
                    var launchInfo = SelectedItem;
                    // The operation log takes SelectedItem, so on the home view it receives null.
                    OpeLogger18.Instance.WriteProductOperationLog("DMP050-060", launchInfo);

                    // アプリログ
                    var sb = new System.Text.StringBuilder();
                    sb.Append("「一括バックアップツール」を起動しました。");

                    Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 5), sb.ToString(), null);

                    // 操作ログ採取
                    int productCode;
                    try{
                        productCode = MainViewModel.ProductTabSelector.SelectedItem.Code;
                    }catch{
                        productCode = 9009;
                    }

                    OpeLogger.Instance.LaunchObtatoProduct(productCode, LaunchProductType.BackupTool);
                }
            }
            catch (Exception e)
            {
                var sb = new System.Text.StringBuilder();
                sb.Append("「一括バックアップツール」の起動に失敗しました。");

                Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 2005), sb.ToString(), e);
            }
        }

        /// <summary>
        /// コマンド実行時の処理です。
        /// </summary>
        /// <param name="source">コマンド引数</param>
        private void ExecVersionInfo(object source)
        {
            try
            {
                var productInfo = source as LauncherInfo;

                // The lookup by product code throws KeyNotFoundException when the code has no
                // entry. That, like a null productInfo, is caught below, and no success logs are
                // written.
                var productInformation = this.MainViewModel.ProductTabData.ProductInformationDictionary[productInfo.Code];
                // The logs that follow run only after ShowVersionInfo returns without throwing.
                productInformation.ShowVersionInfo(null);
                // 操作ログ採取
                OpeLogger18.Instance.WriteProductOperationLog("DMP050-070", productInfo);

                // アプリログ
                var sb = new System.Text.StringBuilder();
                sb.Append("「バージョン情報」を起動しました。");

                Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 8), sb.ToString(), null);

                // 操作ログ採取
                int productCode;
                try
                {
                    productCode = productInfo.Code;
                }
                catch
                {
                    productCode = 9009;
                }

                OpeLogger.Instance.LaunchObtatoProduct(productCode, LaunchProductType.VersionInformation);
            }
            catch (Exception e)
            {
                var sb = new System.Text.StringBuilder();
                sb.Append("「バージョン情報」の起動に失敗しました。");

                Logger.Instance.Info(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61408, 2008), sb.ToString(), e);
            }
        }

        /// <summary>
        /// 「サポートサービス」を開きます。
        /// </summary>
        private void ExecSupportService()
        {
            var productInfo = SelectedItem;
            // 操作ログ採取
            OpeLogger18.Instance.WriteProductOperationLog(IsHomeView ? "DMP010-030" : "DMP050-090", productInfo);
            // The log code depends on IsHomeView: DMP010-030 on the home view and DMP050-090 when
            // a product tab is selected. The page is the support URL, with maintenance code
            // 61405/2001 and its resource message passed to ShowWeb.
            ShowWebUtility.ShowWeb(MainViewModel.UrlManager.SupportPageURL,
                                   61405, 2001, Properties.Resources.L61405_2001);
        }

        /// <summary>
        /// コマンド実行時の処理です。
        /// </summary>
        /// <param name="source">コマンド引数</param>
        private void ExecFaq(object source)
        {
            try
            {
                LauncherInfo productInfo = source as LauncherInfo;

                // The product code is split into a family and a branch. Code 1230 gives productNo
                // 1 and productBranch 0, while 2015 gives productNo 2 and productBranch 5. Only
                // the last decimal digit is read as the branch; the hundreds and tens digits are
                // not used here.
                int productNo = productInfo.Code / 1000;
                int productBranch = productInfo.Code % 10;
                // Read before the switch, so a code missing from ProductInformationDictionary
                // throws even for families that never use the grade.
                CustomProductGrade productGrade =
                    this.MainViewModel.ProductTabData.ProductInformationDictionary[productInfo.Code].ProductGrade;
                string executePath = null;

                // Logged before a URL is chosen, so the operation is recorded even when no FAQ
                // page matches.
                OpeLogger18.Instance.WriteProductOperationLog("DMP050-080", productInfo);

                switch (productNo)
                {
                    case 1: // 会計
                        {
                            // Branch 0 selects one page whatever the grade; any other branch
                            // chooses by grade.
                            if (productBranch == 0) // 青色
                            {
                                executePath = this.MainViewModel.UrlManager.FAQURL_Aoiro;
                            }
                            else
                            {
                                // A grade not listed here leaves executePath null, and no page
                                // opens.
                                switch (productGrade)
                                {
                                    case CustomProductGrade.Std:
                                        executePath = this.MainViewModel.UrlManager.FAQURL_Kaikei_std;
                                        break;

                                    case CustomProductGrade.Pro:
                                        executePath = this.MainViewModel.UrlManager.FAQURL_Kaikei_pro;
                                        break;

                                    case CustomProductGrade.Pro2U:
                                        executePath = this.MainViewModel.UrlManager.FAQURL_Kaikei_pro2U;
                                        break;

                                    case CustomProductGrade.NW:
                                        executePath = this.MainViewModel.UrlManager.FAQURL_Kaikei_NW;
                                        break;

                                    case CustomProductGrade.AE:
                                        executePath = this.MainViewModel.UrlManager.FAQURL_Kaikei_AE;
                                        break;
                                }
                            }
                            break;
                        }

                    case 2: // 販売
                        {
                            // Unlike family 1, the branch digit is ignored here. Pro5U is handled
                            // only in this switch.
                            switch (productGrade)
                            {
                                case CustomProductGrade.Std:
                                    executePath = this.MainViewModel.UrlManager.FAQURL_Hanbai_std;
                                    break;

                                case CustomProductGrade.Pro:
                                    executePath = this.MainViewModel.UrlManager.FAQURL_Hanbai_pro;
                                    break;

                                case CustomProductGrade.Pro2U:
                                    executePath = this.MainViewModel.UrlManager.FAQURL_Hanbai_pro2U;
                                    break;

                                case CustomProductGrade.Pro5U:
                                    executePath = this.MainViewModel.UrlManager.FAQURL_Hanbai_pro5U;
                                    break;

                                case CustomProductGrade.NW:
                                    executePath = this.MainViewModel.UrlManager.FAQURL_Hanbai_NW;
                                    break;
                            }
                            break;
                        }

                    case 3: // 給与
                        {
                            // Branch 0 and every other branch each map to one page, with no grade
                            // check.
                            if (productBranch == 0)
                            {
                                executePath = this.MainViewModel.UrlManager.FAQURL_Kyuyo;
                            }
                            else
                            {
                                executePath = this.MainViewModel.UrlManager.FAQURL_Payroll;
                            }
                            break;
                        }

                    case 4: // 顧客
                        {
                            executePath = this.MainViewModel.UrlManager.FAQURL_Kokyaku;
                            break;
                        }

                    case 5: // 請求
                        {
                            executePath = this.MainViewModel.UrlManager.FAQURL_Seikyu;
                            break;
                        }
                }
                // A family outside 1 to 5, or an unmatched grade, ends here with nothing shown and
                // no error logged.
                if (!string.IsNullOrEmpty(executePath))
                {
					var loginHandlerBiz = new ShowWebHelpByUrl();
					// The current process's main window handle is passed as the owner of the help
					// view.
					IntPtr ownerWindowHandle = Process.GetCurrentProcess().MainWindowHandle;
                    loginHandlerBiz.Execute(ownerWindowHandle, executePath);
                }

            }
            catch (Exception e)
            {
                // Uses the same maintenance code and resource message as the support service page.
                Logger.Instance.Error(new Obtato.MessageCenter.Client.Log.MaintenanceCode(61405, 2001), Properties.Resources.L61405_2001, e);
            }
        }

        #endregion
    }
}
