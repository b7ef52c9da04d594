/*
 * Checks the product's license with the activation server and records the outcome as a
 * CheckWorkerResult on the context, rather than throwing for server-side license problems. Fire
 * first skips when the activation status does not allow a check, or when an automatic mode is
 * inside the restraint interval, and then fetches the authentication URL list. Activated or ready
 * products go through a blacklist check that can deactivate and unregister the product. Other
 * eligible statuses fetch the license state, which is saved to the product and mapped to an error,
 * warning or information result. Local file and access errors during that save become an error
 * result naming a support folder.
 */
using System;

using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Registration;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.IxroTo.Properties;
using Obtato.YmUtil;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.Services.Activation;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// ライセンス値チェックを行います。
    /// </summary>
    /// <remarks>
    /// このシナリオではチェク結果をエラーとして処理するべきものも、
    /// 処理を中断はせずにコンテキストに保存して伝播させることに注意してください。
    /// </remarks>
    public class LicenseCheckFireworks : FireworksBase
    {
        /// <summary>
        /// オンラインシナリオに特化したサービス呼出を組み立て、
        /// シナリオを構成する処理の実体を起動します。
        /// </summary>
        /// <param name="context">
        /// 必要な情報を格納するコンテキスト。
        /// </param>
        /// <exception cref="ArgumentException">
        ///   <para>第1引数のDbKeyIdプロパティに空値が設定されています。</para>
        ///   <para>第1引数のVersionプロパティに空値が設定されています。</para>
        ///   <para>第1引数のOSVersion.VersionMajorプロパティに正の値が設定されていません。</para>
        ///   <para>第1引数のOSVersion.VersionMinorプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数はnullです。</para>
        ///   <para>第2引数のBaseUrlプロパティに空値が設定されています。</para>
        ///   <para>第2引数のConnectTimeoutプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数のServiceRetryCountプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数はnullです。</para>
        ///   <para>第3引数のYayoiRegNoプロパティに空値が設定されています。</para>
        ///   <para>第3引数のMajorVersionプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数のSerialKeyプロパティに空値が設定されています。</para>
        /// </exception>
        public override void Fire(FireworkContext context)
        {
            // ライセンスチェックできない状態なら通信しない
            if (!context.CanLicenseCheck())
            {
                // Returning here leaves CheckResult at whatever value the context already holds.
                return;
            }

            // This returns quietly without aborting, so later steps in the same run still execute.
            if (context.IsConnectionRestraintForCheckLicenseState())
            {
                return;
            }

            Services.Activation.GetUrlList urlList = GetActivateUrlList(context);
            // Cancellation is checked only after the URL request. Once a license service call
            // starts, it runs to completion.
            if (IsCancelled)
            {
                context.Abort();
                return;
            }

            ActivateStatus state = context.Product.GetActivateStatus();
            if (state == ActivateStatus.Activated
                || state == ActivateStatus.Ready)
            {
                // The registered number and the module's major version identify the license for
                // the blacklist service.
                ObtatoRegNo obtatoRegNo = context.Product.GetRegisteredObtatoRegNo();
                uint majorVersion = context.Product.ModuleDefInfo.MajorVersion;
                var check = BlackListCheck.ExecuteService(ProtectCode.Key, urlList, obtatoRegNo.ToString(), majorVersion);

                // ライセンス状態の更新処理
                CheckWorkerResult result = UpdateLicenseStatus(context.Product, check);
                context.CheckResult = result;
                return;
            }

            string productKey = context.Product.CreateLicenseInfoID();
            // The one-time token issued with the authentication URL list accompanies the state
            // request.
            GetLicenseState getServiceState = GetLicenseState.ExecuteService(ProtectCode.Key, urlList, productKey, urlList.OnetimeToken);
            CheckWorkerResult getServiceResult = UpdateLicenseStatus(context.Product, getServiceState);
            context.CheckResult = getServiceResult;
        }

        /// <summary>
        /// アコーディオン製品アクセスURLリスト取得インタフェース提供のサービス呼び出しの認証処理フェーズのサービスを利用して、
        /// 製品情報を元に認証フェーズのサービスからURLリストを取得します。
        /// </summary>
        /// <param name="context">
        /// 必要なパラメータが格納されているコンテキスト オブジェクト。
        /// </param>
        /// <exception cref="ArgumentException">
        ///   <para>第1引数はnullです。</para>
        ///   <para>第1引数のDbKeyIDプロパティに空値が設定されています。</para>
        ///   <para>第1引数のVersionプロパティに空値が設定されています。</para>
        ///   <para>第1引数のOSVersion.VersionMajorプロパティに正の値が設定されていません。</para>
        ///   <para>第1引数のOSVersion.VersionMinorプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数はnullです。</para>
        ///   <para>第2引数のBaseUrlプロパティに空値が設定されています。</para>
        ///   <para>第2引数のConnectTimeoutプロパティに正の値が設定されていません。</para>
        ///   <para>第2引数のServiceRetryCountプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数はnullです。</para>
        ///   <para>第3引数のYayoiRegNoプロパティに空値が設定されていません。</para>
        ///   <para>第3引数のMajorVersionプロパティに正の値が設定されていません。</para>
        ///   <para>第3引数のSerialKeyプロパティに空値が設定されていません。</para>
        /// </exception>
        private static Services.Activation.GetUrlList GetActivateUrlList(FireworkContext context)
        {
            try
            {
                return Services.Activation.GetUrlList.ExecuteService(
                    ProtectCode.Key,
                    context.Settings.AuthUrlListService,
                    context.ProductID);
            }
            catch (SVResponseExceptionBase ex)
            {
                log.Error(new MaintenanceCode(40508), string.Format("異常電文を受信しました。(エラー内容：{0})", ex.Result));

                throw;
            }
            catch (Exception ex)
            {
                throw new ServiceConnectionFailedException(ex);
            }
        }

        /// <summary>
        /// 引数で指定された製品に割り当てられた認証に関連するライセンスの状態を更新します。
        /// </summary>
        /// <param name="product">
        /// 認証に関連するライセンスの状態を更新する製品。
        /// </param>
        /// <param name="state">
        /// ライセンス認証サーバから入手したライセンスの状態。
        /// </param>
        /// <returns>
        /// ライセンス認証サーバから取得したライセンスチェック結果。
        /// </returns>
        private static CheckWorkerResult UpdateLicenseStatus(ProductInfo product, GetLicenseState state)
        {
            // Details 1 and 6 are logged but reported as no error, and the product's stored
            // license state is left unchanged.
            if (state.LicenseState == Services.LicenseState.Unactivated
                && (state.Detail == 1 || state.Detail == 6))
            {
                // 1　> シリアルキーが不正です。
                // 6　> 登録できないシリアルキーです。
                log.Error(new MaintenanceCode(20106), "エラーが発生しました。");
                return CheckWorkerResult.NoError;
            }

            try
            {
                bool isUpdated;
                // The state is saved for every other response. Activated means any state other
                // than Unactivated, a null state is stored as a null code, and isUpdated reports
                // whether the stored values changed.
                product.UpdateLicenseState(
                    state.LicenseState != Services.LicenseState.Unactivated,
                    state.StartDate,
                    state.EndDate,
                    state.LicenseState == null ? (int?)null : (int)state.LicenseState.Value,
                    out isUpdated);

                if (state.LicenseState == Services.LicenseState.Unactivated)
                {
                    // Example: detail 10 returns a warning using M014, and 3 returns an error
                    // naming the compatible OS. Details 0, 2, 5, 7, 8, 9, 11 and 12 return an
                    // error that formats the detail code into M211, and any other detail returns
                    // no error. In every case the state above has already been saved.
                    switch (state.Detail)
                    {
                        case 0:
                        case 2:
                        case 5:
                        case 7:
                        case 8:
                        case 9:
                        case 11:
                        case 12:
                            log.Error(new MaintenanceCode(20105), string.Format("認証状態が解除されました。{0}エラーコード : {1}", Environment.NewLine, state.Detail));
                            return new CheckWorkerResult(MessageBoxLevel.Error, string.Format(Resources.M211, state.Detail));
                        case 10:
                            log.Error(new MaintenanceCode(20105), string.Format("認証状態が解除されました。{0}エラーコード : {1}", Environment.NewLine, state.Detail));
                            return new CheckWorkerResult(MessageBoxLevel.Warning, Resources.M014);
                        case 3:
                            // 「世代確認エラー」
                            log.Error(new MaintenanceCode(20105), string.Format("認証状態が解除されました。{0}エラーコード : {1}", Environment.NewLine, state.Detail));
                            var osname = product.ModuleDefInfo.GetCompatibleOSNameFromGenaration();
                            return new CheckWorkerResult(MessageBoxLevel.Error, string.Format(Resources.M205, osname));
                        default:
                            return CheckWorkerResult.NoError;
                    }
                }

                // An information result is produced only when saving changed something and both
                // contract dates are present. The end date is formatted with the invariant culture
                // as year/month/day.
                if (isUpdated)
                {
                    if (state.StartDate != null && state.EndDate != null)
                    {
                        string startDate = state.StartDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
                        string endDate = state.EndDate.Value.ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

                        log.Info(
                            new MaintenanceCode(20104),
                            string.Format(
                                "サーバーから取得した契約期間を保存しました。{0}新しい契約期間 : {1} ～ {2}",
                                Environment.NewLine,
                                startDate,
                                endDate));
                        return new CheckWorkerResult(MessageBoxLevel.Information, string.Format(Resources.M015, endDate));
                    }
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // Only these three exceptions are converted into a result. Any other exception
                // from saving the state propagates to the runner.
                return OutputError(ex);
            }
            catch (IxroTo.Win32.AccessViolationException ex)
            {
                return OutputError(ex);
            }
            catch (IxroTo.Win32.AccessDeniedException ex)
            {
                return OutputError(ex);
            }

            return CheckWorkerResult.NoError;
        }

        /// <summary>
        /// 引数で指定された製品に割り当てられた認証をブラックリスト認証状態にします
        /// </summary>
        /// <param name="product">
        /// 認証を行う製品。
        /// </param>
        /// <param name="check">
        /// ブラックリスト認証値
        /// </param>
        /// <returns>
        /// ライセンス認証サーバから取得したライセンスチェック結果。
        /// </returns>
        private static CheckWorkerResult UpdateLicenseStatus(ProductInfo product, BlackListCheck check)
        {
            // "ブラックリスト認証" として登録する事になった
            if (check.IsInvalid)
            {
                // The product is deactivated before its number is unregistered, the same order
                // used in CheckObtatoRegNo.
                product.Deactivate();
                // An invalid number returns an error result using M327. A valid number reports no
                // error and changes nothing.
                product.UnregistObtatoRegNo();
                return new CheckWorkerResult(MessageBoxLevel.Error, Resources.M327);
            }

            return CheckWorkerResult.NoError;
        }

        /// <summary>
        /// 引数で指定された実行時例外をログに出力し、
        /// クライアント環境初期化ツールの起動を促すエラー結果を作成します。
        /// </summary>
        /// <param name="ex">
        /// タスク・ワークフロー等の複数の処理エンジンが実行するスレッドで送出される実行時例外。
        /// </param>
        /// <returns>
        /// クライアント環境初期化ツールの起動の依頼の文言が含まれたライセンスチェック結果。
        /// </returns>
        private static CheckWorkerResult OutputError(Exception ex)
        {
            log.Error(new MaintenanceCode(20107), "エラーが発生しました。", ex);
            // The folder path is built under the common application data folder and inserted into
            // the M022 message.
            string fullPath = System.IO.Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Obtato");
            fullPath = System.IO.Path.Combine(fullPath, @"Support");

            var text = string.Format(Resources.M022, fullPath); // クライアント初期化
            return new CheckWorkerResult(MessageBoxLevel.Error, text, true);
        }

        /// <summary>
        /// 全製品共通の初期化終了後のライセンス値チェックを行います。
        /// </summary>
        /// <param name="context">
        /// 必要なパラメータが格納されているコンテキスト オブジェクト。
        /// </param>
        public void UpdateLicenseStatus(FireworkContext context)
        {
            // Unlike Fire, this skips the status, restraint and cancellation checks and always
            // calls the license state service, even for activated products.
            Services.Activation.GetUrlList urlList = GetActivateUrlList(context);

            string productKey = context.Product.CreateLicenseInfoID();
            GetLicenseState state = GetLicenseState.ExecuteService(ProtectCode.Key, urlList, productKey, urlList.OnetimeToken);
            CheckWorkerResult result = UpdateLicenseStatus(context.Product, state);
            context.CheckResult = result;
        }
    }
}
