/*
 * Extension methods on FireworkContext that call the online update services and store their
 * results back on the context for later steps. Each method gets its endpoints through GetUrlList,
 * so the first call in a run fetches the list and the rest reuse the cache unless a step forced a
 * refresh. GetUserSegment, GetSelfUpdateList and GetUpdateList save the segment and the lists on
 * the context. GetUpdateList relies on UserSegment being set first, and in Scheduled mode it also
 * records an urgent message. CheckObtatoRegNo validates the registered number with the server and
 * removes activation and registration when the server rejects the installation.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.Registration;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.YmUtil;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Update;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// <see cref="Obtato.NorviTor.UpdateFireworks.FireworkContext"/> が持つデータを利用したサービス群を集めたクラスです。
    /// </summary>
    /// <remarks>
    /// <see cref="Obtato.NorviTor.UpdateFireworks.FireworkContext"/> は
    /// サービスに依存しないため、サービスに依存したメソッドは全て、拡張メソッド形式で提供します。
    /// </remarks>
    public static class FireworkContextExtendedService
    {
        /// <summary>
        /// クライアントプログラムの最新状態を確認するサービスを呼び出します。
        /// </summary>
        /// <param name="context">
        /// 必要なパラメータが格納されているコンテキスト オブジェクト。
        /// マネージャーからの通知により設定さる擬似イベントPreparingで設定しておくこと。
        /// </param>
        /// <param name="onetimeToken">ワンタイムトークン。</param>
        /// <returns>SelfUpdateList</returns>
        /// <exception cref="ArgumentException">
        /// <ul>
        /// <li>第1引数がnullです。</li>
        /// <li>第1引数のDbKeyIDが未設定です。</li>
        /// <li>第1引数のVersionが未設定です。</li>
        /// <li>第1引数のOSVersion.VersionMajorが未設定です。</li>
        /// <li>第1引数のOSVersion.VersionMinorが未設定です。</li>
        /// <li>第1引数のNetworkSettings.BaseUrlが未設定です。</li>
        /// <li>第1引数のNetworkSettings.ConnectTimeoutが未設定です。</li>
        /// <li>第1引数のNetworkSettings.ServiceRetryCountが未設定です。</li>
        /// </ul>
        /// </exception>
        public static SelfUpdateList GetSelfUpdateList(this FireworkContext context, string onetimeToken)
        {
            // This uses the cached list, which SelfUpdateFireworks refreshes with a forced call
            // just before this method.
            UrlList urlList = context.GetUrlList();

            //動作クライアントバージョンの取得
            Version assemblyVersion = context.OnlineVersion;

            //クライアントプログラムの最新状態を確認
            SelfUpdateList selfupdatelist = SelfUpdateList.ExecuteService(
                    ProtectCode.Key,
                    urlList,
                    assemblyVersion, context.Client,
                    onetimeToken);

            // Stored so HasSelfUpdateResult and later steps can read it.
            context.SelfUpdateList = selfupdatelist;
            return selfupdatelist;
        }

        /// <summary>
        /// ユーザーの契約状態を把握し、利用可能な機能を取得するサービスを呼び出します。
        /// </summary>
        /// <returns>
        /// 顧客セグメントとワンタイムトークン。
        /// </returns>
        public static (Segment, string) GetUserSegment(this FireworkContext context)
        {
            Segment userSegment;
            GetUserSegment getService;
            // Both branches call the service, so a one-time token is always returned. Only an
            // eligible product sends its license ID and receives the server's segment; others use
            // the trial segment.
            if (context.CanGetUserSegment())
            {
                var identity = context.Product.CreateLicenseInfoID();
                getService = ExecuteGetUserSegmentService(context, identity);
                userSegment = getService.UserSegment;
            }
            else
            {
                getService = ExecuteGetUserSegmentService(context, null);
                userSegment = Services.Update.GetUserSegment.Trial.UserSegment;
            }

            // Must run before GetUpdateList and ToUpdateModuleCollection, which read UserSegment.
            context.UserSegment = userSegment;
            return (userSegment, getService.OnetimeToken);
        }

        /// <summary>
        /// 取得すべきモジュールを取得するサービスを呼び出します。
        /// </summary>
        /// <exception cref="ArgumentException">
        ///   <para>第1引数はnullです。</para>
        ///   <para>第1引数のsystemInfoSerialKeyプロパティに空値が設定されています。</para>
        ///   <para>第1引数のdatabaseSerialKeyプロパティに空値が設定されています。</para>
        ///   <para>第1引数のproductidに正の値が設定されていません。</para>
        ///   <para>第1引数のregistNumに空値が設定されています。</para>
        ///   <para>第2引数はnullです。</para>
        ///   <para>第2引数の要素がnullです。</para>
        /// </exception>
        public static UpdateList GetUpdateList(this FireworkContext context, string onetimeToken)
        {
            //複数会社集計管理番号(存在しない場合0)
            int accountNo = context.GetAccountNo();

            UrlList urlList = context.GetUrlList();
            Version assemblyVersion = context.ProductVersion;

            // Products in the Check12Product list send empty OS and SQL version strings.
            bool is12Product = Check12Product(context.Product.ModuleDefInfo.ID);

            string osVer = string.Empty;
            string sqlVer = string.Empty;
            if (!is12Product)
            {
                // for 13.0-
                osVer = context.GetOSVersion().ToString();
                // This may be null when the product has no registry key, and the null is passed to
                // the service unchanged.
                sqlVer = context.GetMSSQLInfo();
            }

            // Only modules whose source is not NotInstalled are reported as installed module IDs.
            long[] fromModIDs = Gathering.GetInstalledModuleList(context.Product.ModuleDefInfo.GatheringCategory.ToArray()).Where(m => m.Source != UpdateSource.NotInstalled).Select(m => m.ModuleId).ToArray();

            UpdateList updateList = UpdateList.ExecuteService(
                    ProtectCode.Key,
                    urlList,
                    assemblyVersion,
                    context.Client,
                    context.ProductID,
                    context.UserSegment,
                    accountNo,
                    osVer,
                    sqlVer,
                    fromModIDs,
                    onetimeToken);

            // Set before the urgent check below, which reads context.UpdateList.
            context.UpdateList = updateList;

            // 緊急メッセージ表示判定 (外部依存する値 for WinForm)
            if (FireworkMode.Scheduled == context.Mode)
            {
                // 更新情報を元に更新コレクションオブジェクトを作成
                var moduleCollection = new ProductModuleCollection(context.Product, context.UserSegment);
                moduleCollection.AddUpdateModules(context.UpdateList.Modules);
                // An urgent message is kept only when at least one module in the
                // ToUninstallModules result matches the user's segment and is marked urgent.
                // Otherwise the saved message is left unchanged.
                if (moduleCollection.ToUninstallModules().UpdateModules.Where(m => (m.Segment == context.UserSegment) && m.IsUrgent).Count() > 0)
                {
                    // This is set in memory only and reaches the status file with the next Save,
                    // such as SaveGetUpdateListTimestamp.
                    context.UrgencyMessage = updateList.UrgencyMessage;
                }
            }

            return updateList;
        }

        /// <summary>
        /// 弥生製品登録番号の有効チェックを行います。
        /// </summary>
        /// <remarks>
        ///   <para>引数で指定された「統合ＩＤ」が未設定（空値）のときは、「ＯＮＬＩＮＥ更新システム」で取り扱う不変情報でオンライン更新処理を行います。</para>
        /// </remarks>
        /// <exception cref="ArgumentException">
        ///   <para>第1引数のDbKeyIdプロパティに空値が設定されています。</para>
        ///   <para>第1引数のVersionプロパティに空値が設定されています。</para>
        ///   <para>第1引数のOSVersion.VersionMajorプロパティに正の値が設定されていません。</para>
        ///   <para>第1引数のOSVersion.VersionMinorプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数のBaseUrlプロパティに空値が設定されています。</para>
        ///   <para>第2引数のConnectTimeoutプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数のServiceRetryCountプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数はnullです。</para>
        ///   <para>第3引数のYayoiRegNoプロパティに空値が設定されています。</para>
        ///   <para>第3引数のMajorVersionプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数のSerialKeyプロパティに空値が設定されています。</para>
        /// </exception>
        public static void CheckObtatoRegNo(this FireworkContext context)
        {
            string obtatoRegNoNumber = string.Empty;

            try
            {
                var obtatoRegNo = context.Product.GetRegisteredObtatoRegNo();
                if (obtatoRegNo == null)
                {
                    // With no registered number there is nothing to check, so the method returns
                    // without calling the server.
                    return;
                }

                // The characters are validated locally before any network call is made.
                if (!ObtatoRegNo.CheckAllTableSource(obtatoRegNo.ToString()))
                {
                    log.Warn(new MaintenanceCode(43012), "弥生製品登録番号に無効な文字が含まれています。");
                    throw new InvalidCharException();
                }

                UrlList urlList = context.GetUrlList();

                obtatoRegNoNumber = obtatoRegNo.ToString();
                uint majorVersion = context.Product.ModuleDefInfo.MajorVersion;
                ObtatoRegNoCheck.ExecuteService(
                    ProtectCode.Key,
                    urlList,
                    obtatoRegNoNumber,
                    majorVersion);
            }
            catch (SVResInvalidInstNumException)
            {
                // 該当シリアルキー以外からアクセスがあった場合
                context.Product.Deactivate();
                // Deactivation comes before unregistering, the same order used by the blacklist
                // handling in LicenseCheckFireworks. The exception is still rethrown to the
                // caller.
                context.Product.UnregistObtatoRegNo();
                throw;
            }
            catch (System.ServiceModel.ServerTooBusyException)
            {
                // サーバービジー
                throw;
            }
            catch (SVResponseExceptionBase)
            {
                // ログを出さずに上げる
                throw;
            }
            catch (Exception ex)
            {
                // Only unexpected exceptions are logged here. Service responses and server-busy
                // errors propagate without a log entry.
                log.Error(new MaintenanceCode(40500), "想定外のエラーが発生しました。", ex);
                throw;
            }
        }

        /// <summary>
        /// 12.0並列を判定するテンポラリメソッド
        /// </summary>
        /// <param name="id">製品ID</param>
        /// <returns>12.0並列対象ならtrue </returns>
        private static bool Check12Product(string id)
        {
            // This is an exact, case-sensitive match. Any other ID, including null, returns false.
            switch (id)
            {
                case "Kaikei18":
                case "Hanbai15":
                case "Kyuyo15":
                case "Kokyaku6":
                    return true;
                default:
                    return false;
            }
        }

        [Conditional("DEBUG")]
        private static void DebugCheckUpdateList(UpdateList ul)
        {
            foreach (var m in ul.Modules)
            {
            }
        }

        /// <summary>
        /// 顧客セグメント問い合わせサービスを呼び出します。
        /// </summary>
        /// <param name="context">
        /// 必要なパラメータが格納されているコンテキスト オブジェクト。
        /// </param>
        /// <param name="licenseId">
        /// ライセンスID。
        /// </param>
        /// <returns>
        /// サービスから取得した結果を格納したオブジェクト。
        /// </returns>
        private static GetUserSegment ExecuteGetUserSegmentService(FireworkContext context, string licenseId)
        {
            // Shares the context's cached URL list.
            var urlList = context.GetUrlList();
            return Services.Update.GetUserSegment.ExecuteService(ProtectCode.Key, urlList, licenseId);
        }

        /// <summary>
        /// ロガー。
        /// </summary>
        private static Logger log = new Logger();
    }
}
