/*
 * Holds the state shared by the steps of one update run: the start mode, client network settings
 * and product, versions read at construction, and the results that steps store for later steps
 * (segment, license check result, self-update and module update lists). Timing data is kept in a
 * per-product status file under the application data folder, which the constructor loads or
 * creates. The restraint checks read that file, and the Save methods write timestamps and flags
 * back to it. The URL list for the online-update service is cached on first request and reused
 * unless a caller forces a refresh. A second constructor builds an error-only instance for the
 * runner's failure path.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;

using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Registration;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;
using Obtato.YmUtil.Toolkit;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Update;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// Fireworkで保持する状態オブジェクト。
    /// </summary>
    public class FireworkContext : EventArgs
    {
        /// <summary>
        /// 更新ステータス情報
        /// </summary>
        private UpdateStatusInfoFile updateStatus;

        /// <summary>
        /// サーバー時刻が相違ないかチェックしたかどうか
        /// </summary>
        private bool isCheckedServerDate;

        /// <summary>
        /// ロガー。
        /// </summary>
        private static readonly Logger log = new Logger();

        /// <summary>
        /// エラー付きのコンストラクタ。エラーはここで代入する。
        /// </summary>
        /// <param name="error">workerスレッド実行中に何らかの例外が発生した場合に発生した例外を渡す。</param>
        public FireworkContext(Exception error)
        {
            // Only Error is set. Product, Client and the status file stay null, so Settings,
            // ProductID, the restraint checks and the Save methods are not usable on this
            // instance.
            Error = error;
        }

        /// <summary>
        /// 各Workerの実行に必要なパラメータを指定してコンテキストを作成します。
        /// </summary>
        /// <param name="mode">
        /// 起動時の動作モード。
        /// </param>
        /// <param name="client">
        /// クライアント情報。
        /// </param>
        /// <param name="product">
        /// 製品情報の通知用クラス。
        /// </param>
        public FireworkContext(FireworkMode mode, ClientInfo client, ProductInfo product)
        {
            Mode = mode;
            Client = client;
            Product = product;
            IsAborted = false;

            // OnlineVersion is the file version of this updater module, while ProductVersion comes
            // from the product itself. GetSelfUpdateList sends the first and GetUpdateList sends
            // the second.
            OnlineVersion = GetExecutingAssemblyFileVersion();
            ProductVersion = product.GetProductFileVersion();

            // This is reset for each new context, so CheckServerDate contacts the server at most
            // once per successful run.
            isCheckedServerDate = false;

            // Status is kept per product module: the folder combines a fixed subfolder with the
            // module definition's ID under the application data directory.
            string dir = FilePath.GetObtatoAppDataDir(System.IO.Path.Combine("YmUpdate", this.Product.ModuleDefInfo.ID));
            updateStatus = UpdateStatusInfoFile.Open(dir);
            // When no existing file can be opened, a new status bound to the same folder is used,
            // so updateStatus is never null after this constructor.
            if (updateStatus == null)
            {
                updateStatus = new UpdateStatusInfoFile(dir);
            }
        }

        /// <summary>
        /// 発生したエラーを取得します。
        /// </summary>
        public Exception Error { get; private set; }

        /// <summary>
        /// エラーが発生しているかどうかを取得します。
        /// </summary>
        public bool HasError
        {
            get { return this.Error != null; }
        }

        /// <summary>
        /// 起動時の動作モードを取得します。
        /// </summary>
        public FireworkMode Mode { get; private set; }

        /// <summary>
        /// クライアント情報を取得します。
        /// </summary>
        public ClientInfo Client { get; private set; }

        /// <summary>
        /// ネットワーク設定を取得します。
        /// </summary>
        /// <value>
        /// ネットワーク設定。
        /// </value>
        public NetworkSettings Settings
        {
            // This dereferences Client, so it needs a context built with the full constructor.
            get { return this.Client.NetworkSettings; }
        }

        /// <summary>
        /// 製品情報を取得します。
        /// </summary>
        public ProductInfo Product { get; private set; }

        /// <summary>
        /// 現在のプロダクトIDを取得します。
        /// </summary>
        public int ProductID
        {
            // The current grade's product ID, cast to int, is the product key for every URL-list
            // request and update-list request.
            get { return (int)this.Product.GetCurrentGradeDefInfo().ProductID; }
        }

        /// <summary>
        /// オンラインバージョンを取得します。
        /// </summary>
        public Version OnlineVersion { get; private set; }

        /// <summary>
        /// 製品バージョンを取得します。
        /// </summary>
        public Version ProductVersion { get; private set; }

        /// <summary>
        /// 処理を中断しているかどうかを取得します。
        /// </summary>
        public bool IsAborted { get; private set; }

        /// <summary>
        /// 顧客セグメントを取得または設定します。
        /// </summary>
        public Segment UserSegment { get; internal set; }

        /// <summary>
        /// 正規ユーザーチェックの結果を取得または設定します。
        /// </summary>
        public CheckWorkerResult CheckResult { get; internal set; }

        /// <summary>
        /// 本体更新情報を取得または設定します。
        /// </summary>
        public SelfUpdateList SelfUpdateList { get; internal set; }

        /// <summary>
        /// モジュールの更新情報を取得または設定します。
        /// </summary>
        public UpdateList UpdateList { get; internal set; }

        /// <summary>
        /// アクセスURLを取得または設定します。
        /// </summary>
        private UrlList UrlList { get; set; }

        /// <summary>
        /// 緊急メッセージ表示のフラグ(外部依存)
        /// </summary>
        public bool IsUrgencyUpdate
        {
            // The value is read from the persisted status, so it reflects the last saved urgent
            // flag rather than anything fetched in this run.
            get { return this.updateStatus.IsUrgencyUpdate; }
        }

        /// <summary>
        /// 緊急メッセージ表示コンテンツ(外部依存)
        /// </summary>
        public string UrgencyMessage
        {
            get { return this.updateStatus.UrgencyMessage; }
            // This only changes the in-memory status. It reaches disk with the next Save, such as
            // SaveGetUpdateListTimestamp or SaveUrgencyUpdateFlag.
            internal set { this.updateStatus.UrgencyMessage = value; }
        }

        /// <summary>
        /// 取得状況を確認して通信を自粛すべきかどうかを返します。
        /// </summary>
        /// <returns>
        /// 通信を自粛すべき場合は<c>true</c>
        /// </returns>
        public bool IsConnectionRestraintForCheckLicenseState()
        {
            // 自動呼出の場合
            if (
                this.Mode == FireworkMode.Scheduled ||
                this.Mode == FireworkMode.AutoExec ||
                this.Mode == FireworkMode.Silent)
            {
                // 通信間隔を確認
                if (this.updateStatus.IsConnectionRestraintForCheckLicenseState())
                {
                    // This is reached only in the Scheduled, AutoExec and Silent modes. Any other
                    // mode falls through to false and always communicates.
                    log.Info(new MaintenanceCode(20101, 1), "自動通信自粛期間中のため通信を行いません。");
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 取得状況を確認して通信を自粛すべきかどうかを返します。
        /// </summary>
        /// <returns>
        /// 通信を自粛すべき場合は<c>true</c>
        /// </returns>
        public bool IsConnectionRestraintForAutoUpdate()
        {
            // The value stays 0 when no number is registered, and that 0 is what the status file's
            // interval check receives.
            ulong serialNum = 0;
            var regNo = Product.GetRegisteredObtatoRegNo();
            if (regNo != null)
            {
                serialNum = regNo.Sequence;
            }

            // 自動呼出の場合
            if (Mode == FireworkMode.AutoExec || Mode == FireworkMode.Silent)
            {
                // 自動更新通知フラグを確認
                if (updateStatus.IsNeedUpdate)
                {
                    // 取得した更新情報がある場合は、自動通信自粛時間を参照せず通信を行う
                    return false;
                }
            }

            // 自動呼出もしくは通常起動の場合
            if (Mode == FireworkMode.Scheduled || Mode == FireworkMode.AutoExec
                || Mode == FireworkMode.Silent)
            {
                // 通信間隔を確認
                if (updateStatus.IsConnectionRestraintForAutoUpdate(serialNum))
                {
                    // Example: in AutoExec mode with IsNeedUpdate saved as true by an earlier
                    // update-list call, the method has already returned false. In Scheduled mode
                    // the interval is checked even when an update is pending.
                    log.Info(new MaintenanceCode(20101, 2), "自動通信自粛期間中のため通信を行いません。");
                    return true;
                }
            }

            // Modes other than Scheduled, AutoExec and Silent always communicate.
            return false;
        }

        /// <summary>
        /// サーバー時刻の差が許容範囲外でないか判定を行います。
        /// </summary>
        /// <exception cref="ServiceConnectionFailedException">サーバーとの通信にエラーが発生した場合にスローされます。</exception>
        public void CheckServerDate()
        {
            // After a successful check, later calls on this context return without contacting the
            // server. A failed check leaves the flag false, so a later call retries.
            if (!isCheckedServerDate)
            {
                try
                {
                    // The service result is not inspected here. A problem surfaces only as an
                    // exception from the call.
                    CheckSystemDate.ExecuteService(this.Settings.ValidateSysDateService, DateTime.UtcNow);
                    isCheckedServerDate = true;
                }
                catch (SVResponseExceptionBase)
                {
                    // Service response exceptions pass through unchanged so callers can tell a
                    // server-reported error from a connection failure. Every other exception is
                    // wrapped in ServiceConnectionFailedException.
                    throw;
                }
                catch (Exception ex)
                {
                    throw new ServiceConnectionFailedException(ex);
                }
            }
        }

        /// <summary>
        /// 複数会社集計管理番号(存在しない場合0)を取得します。
        /// </summary>
        /// <returns>複数会社集計管理番号(存在しない場合0)</returns>
        public int GetAccountNo()
        {
            int accountNo = 0;
            if (this.Product.AccountInfo != null)
            {
                // A missing account and a null number both give 0.
                accountNo = this.Product.AccountInfo.Number.HasValue ? (int)this.Product.AccountInfo.Number.Value : 0;
            }

            return accountNo;
        }

        /// <summary>
        /// 正規ユーザーチェック可能であればtrue
        /// </summary>
        /// <returns>Yesの場合true</returns>
        public bool CanLicenseCheck()
        {
            var state = this.Product.GetActivateStatus();
            // Temporary, forced temporary, activated and ready products may be checked. Any other
            // status makes LicenseCheckFireworks skip the check.
            return state == ActivateStatus.TemporaryActivating
                || state == ActivateStatus.ForcedTemporaryActivating
                || state == ActivateStatus.Activated
                || state == ActivateStatus.Ready;
        }

        /// <summary>
        /// 顧客セグメント問い合わせサービスの制約を確認します。
        /// </summary>
        /// <returns>顧客セグメント問い合わせサービスを呼び出すことができるかどうか</returns>
        public bool CanGetUserSegment()
        {
            var state = Product.GetActivateStatus();
            // Activated is excluded here while CanLicenseCheck allows it. For excluded states,
            // GetUserSegment still calls the service, but without a license ID, and uses the trial
            // segment.
            return state != ActivateStatus.Uninstalled
                && state != ActivateStatus.Unregisted
                && state != ActivateStatus.Unactivated
                && state != ActivateStatus.Activated;
        }

        /// <summary>
        /// 正規ユーザーチェックの最終確認日時を保存します。
        /// </summary>
        public void SaveCheckLicenseTimestamp()
        {
            // Clearing IsNeedUpdate means the next AutoExec or Silent run no longer bypasses the
            // auto-update restraint interval.
            updateStatus.LastCheckedUtcDateTime = DateTime.UtcNow;
            updateStatus.IsNeedUpdate = false;
            updateStatus.Save();
        }

        /// <summary>
        /// ModuleUpdateの最終確認日時を保存する
        /// </summary>
        /// <param name="isNeedUpdate">updateListの有無</param>
        public void SaveGetUpdateListTimestamp(bool isNeedUpdate)
        {
            // Passing true lets the next AutoExec or Silent run skip the interval check in
            // IsConnectionRestraintForAutoUpdate. The urgent flag is reset each time a list is
            // received.
            updateStatus.LastReceivedUtcDateTime = DateTime.UtcNow;
            updateStatus.IsNeedUpdate = isNeedUpdate;
            updateStatus.IsUrgencyUpdate = false;
            updateStatus.Save();
        }

        /// <summary>
        /// ダウンロードに必要なモジュール情報を取得します。
        /// </summary>
        /// <returns>
        /// ダウンロードに必要なモジュール収集オブジェクト。
        /// </returns>
        public ProductModuleCollection ToUpdateModuleCollection()
        {
            // This requires UpdateList, which GetUpdateList sets, and uses the UserSegment that
            // GetUserSegment sets.
            ProductModuleCollection moduleCollection = new ProductModuleCollection(
                Product, UserSegment);
            moduleCollection.AddUpdateModules(UpdateList.Modules);

            return moduleCollection;
        }

        /// <summary>
        /// アコーディオン製品アクセスURLリスト取得インタフェース提供サービス呼び出しの認証処理フェーズで取得されたURLリストを取得します。
        /// また、このメソッドによって取得済みのURLリストが存在し、isForceパラメータが<c>false</c>に設定されていなければ、
        /// 同じ認証フェーズ中でのサービス再呼び出しを防止するためキャッシュした値を返します。
        /// </summary>
        /// <param name="isForce">
        /// 取得済みのURLリストが存在する場合でも、常に更新するかを
        /// 表す論理型の値。<c>trueを指定すると更新</c>します。
        /// </param>
        /// <remarks>
        /// 通常はソースからの呼び出される回数に関係なく、1回のワークフロー実行中に1回だけサービスを呼び出して、
        /// URLリストを呼び出し元に返します。
        /// ただし、ワークフローを実行する製品クライアントのバージョンが古い場合は
        /// 製品クライアント自体を最初に更新する必要があるので、その時に一旦サービスを呼び出した際に取得したURLリストを使用します。
        /// 製品クライアントを更新すると処理が中断してしまうので、製品クライアントの更新完了後に処理を再開したタイミングで
        /// 最初からやり直さないと、製品クライアントの再度の更新が必要になり以下ループしてしまいます。
        /// このため、isForce引数に<c>trueを指定する</c>と、認証処理フェーズで取得済みのURLリストを取得しないで、
        /// 必ずサービスを呼び出してURLリストを取得します。
        /// </remarks>
        /// <returns>アコーディオン製品アクセスURLリスト取得インタフェース提供サービスで取得したURLリスト</returns>
        public UrlList GetUrlList(bool isForce = false)
        {
            return GetUrlList(BizGroup.OnlineUpdate, isForce);
        }

        /// <summary>
        /// アコーディオン製品アクセスURLリスト取得インタフェース提供サービス呼び出しの業務グループ毎の処理フェーズで取得されたURLリストを取得します。
        /// また、このメソッドによって取得済みのURLリストが存在し、isForceパラメータが<c>false</c>に設定されていなければ、
        /// 同じ認証フェーズ中でのサービス再呼び出しを防止するためキャッシュした値を返します。
        /// </summary>
        /// <param name="bizType">
        /// サービスを呼び出す業務グループ。
        /// </param>
        /// <param name="isForce">
        /// 取得済みのURLリストが存在する場合でも、常に更新するかを
        /// 表す論理型の値。<c>trueを指定すると更新</c>します。
        /// </param>
        /// <remarks>
        /// 通常はソースからの呼び出される回数に関係なく、1回のワークフロー実行中に1回だけサービスを呼び出して、
        /// URLリストを呼び出し元に返します。
        /// ただし、ワークフローを実行する製品クライアントのバージョンが古い場合は
        /// 製品クライアント自体を最初に更新する必要があるので、その時に一旦サービスを呼び出した際に取得したURLリストを使用します。
        /// 製品クライアントを更新すると処理が中断してしまうので、製品クライアントの更新完了後に処理を再開したタイミングで
        /// 最初からやり直さないと、製品クライアントの再度の更新が必要になり以下ループしてしまいます。
        /// このため、isForce引数に<c>trueを指定する</c>と、認証処理フェーズで取得済みのURLリストを取得しないで、
        /// 必ずサービスを呼び出してURLリストを取得します。
        /// </remarks>
        /// <returns>アコーディオン製品アクセスURLリスト取得インタフェース提供サービスで取得したURLリスト</returns>
        public UrlList GetUrlList(BizGroup bizType, bool isForce = false)
        {
            // Example: the first call with isForce false fetches and caches, a second call returns
            // the same object, and a call with true refetches and replaces the cache for all later
            // callers. The cache does not key on bizType, so a list fetched for one group is
            // returned for another unless isForce is true.
            if (this.UrlList == null || isForce)
            {
                this.UrlList = UrlList.ExecuteService(
                    ProtectCode.Key,
                    this.Settings,
                    this.ProductID,
                    bizType);
            }

            return UrlList;
        }

        /// <summary>
        /// ワンタイムトークンの値を取得します。
        /// ワンタイムトークンはプログラム毎に伝播させますので、
        /// warker等から本メソッドは利用しないでください。
        /// （シナリオクラスから取得したワンタイムトークンを伝播させてください）
        /// </summary>
        /// <returns>ワンタイムトークンの値</returns>
        public string GetOnetimeToken()
        {
            // Unlike GetUrlList, this always calls the service and leaves the cache untouched,
            // returning only the fresh token.
            return UrlList.ExecuteService(
                    ProtectCode.Key,
                    this.Settings,
                    this.ProductID,
                    BizGroup.OnlineUpdate).OnetimeToken;
        }

        /// <summary>
        /// 本体更新情報（の結果）があるかどうかを取得します。
        /// </summary>
        /// <returns>
        /// 本体更新情報（の結果）があるかどうか
        /// </returns>
        public bool HasSelfUpdateResult()
        {
            return this.SelfUpdateList != null && this.SelfUpdateList.HasResult();
        }

        /// <summary>
        /// オンライン更新処理を中断します。
        /// </summary>
        public void Abort()
        {
            // No member sets the flag back to false. Once it is set, the runner stops after the
            // current step.
            this.IsAborted = true;
        }

        /// <summary>
        /// 実行中のアセンブリのファイルバージョンを取得します。
        /// </summary>
        /// <returns>
        /// 実行中のアセンブリのファイルバージョン。
        /// </returns>
        private static Version GetExecutingAssemblyFileVersion()
        {
            // Reads the file version of the first module of the executing assembly. new Version
            // throws if that version string is null or not in dotted form.
            FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(
                Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            return new Version(fileInfo.FileVersion);
        }

        /// <summary>
        /// 緊急フラグを更新
        /// </summary>
        public void SaveUrgencyUpdateFlag(bool isUrgencyUpdate)
        {
            // Written to disk immediately, unlike the UrgencyMessage setter.
            updateStatus.IsUrgencyUpdate = isUrgencyUpdate;
            updateStatus.Save();
        }

        public OsVersionInfo GetOSVersion()
        {
            // GetUpdateList sends the string form of this as the OS version for products outside
            // the Check12Product list.
            return OSCheckUtility.GetOSVersion();
        }

        public string GetMSSQLInfo()
        {
            // Returns null when the product has no user registry key. Otherwise it reads a value
            // under a Data subkey, defaulting to null when the value is absent.
            var regkey = Product.ModuleDefInfo.ApplicationUserRegkey;
            if (string.IsNullOrEmpty(regkey))
            {
                return null;
            }

            return RegKey.ReadString(System.IO.Path.Combine(regkey, @"Data\MSSQLVersion"), null);
        }
    }
}
