/*
 * Runs the unattended update for one product under a per-product mutex. It shares a
 * FireworkContext across four stages in fixed order: license check, self-update, update list, then
 * the online update. Any stage ends the run by throwing AbortException when the context reports an
 * abort or there is nothing left to do. Service connection and server response errors are wrapped
 * the same way. The self-update stage throws whenever an update is pending, so the later stages
 * run only when none is.
 */
using Obtato.IxroTo;
using Obtato.NorviTor;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.NorviTor.Services;
using Obtato.IxroTo.BizLogic.Activation;

namespace Obtato.YmUpdate {
	/// <summary>
	/// 自動実行(選択処理)。
	/// </summary>
	internal class AutoExecAppFireworks :AppFireworks {
		/// <summary>
		/// The mode comes from Create: AutoExec or AutoExecAndAutoInstall for /AUTOEXEC, and
		/// InstallSelfUpdater for /SELFAUTO.
		/// </summary>
		internal AutoExecAppFireworks(string[] args, FireworkMode mode) : base(args) {
			Mode = mode;
		}

		protected FireworkMode Mode { get; set; }

		#region AppFireworks メンバ

		protected override void Run() {
			// Kept in the base field so Dispose releases it even if a stage throws.
			mutex = new ProductMutex("YmUpdate", Product);
			// A failed Lock means another instance already holds this product's mutex, so the run
			// is logged as a duplicate launch and aborted.
			if (mutex.Lock()) {
				try {
					var context = new FireworkContext(Mode, ClientInfo.Instance, Product);

					// When the settings disable the updater check, the run aborts before any stage
					// starts.
					if (!context.Settings.IsCheckUpdaterExists) {
						throw new AbortException();
					}

					// 都度ライセンス認証チェックを行う。
					FireLicenseCheckFireworks(context);

					// FireLicenseCheckFireworks で顧客番号不正のチェックは済んでいる。


					// 自己アップデートを行う。
					FireSelfUpdateFireworks(context);

					// 更新モジュール情報を取得し、必要性のチェックを行う。
					FireUpdateListFireworks(context);

					// オンラインアップデートを行う。
					FireOnlineUpdateFireworks(context);
				}
				catch (ServiceConnectionFailedException ex) {
					throw new AbortException(ex);
				}
				catch (SVResponseExceptionBase ex) {
					throw new AbortException(ex);
				}
			}
			else {
				log.Error(new Obtato.IxroTo.Log.MaintenanceCode( 30003), "多重起動しています。");
				throw new AbortException();
			}
		}

		#endregion


		/// <summary>
		/// A server abort instruction stops the run before the license-check timestamp is saved.
		/// Otherwise the timestamp is saved and any message is shown. A level outside the three
		/// handled cases keeps MessageBoxImage.None.
		/// </summary>
		private static void FireLicenseCheckFireworks(FireworkContext context) {
			new LicenseCheckFireworks().Fire(context);
			if (context.IsAborted) {
				throw new AbortException();
			}

			if (context.CheckResult != null) {
				// サーバーからの指示
				if (context.CheckResult.IsAbort) {
					throw new AbortException();
				}

				context.SaveCheckLicenseTimestamp();

				// メッセージを表示
				if (context.CheckResult.HasMessage) {
					System.Windows.MessageBoxImage icon = System.Windows.MessageBoxImage.None;
					switch (context.CheckResult.Level) {
						case MessageBoxLevel.Information:
							icon = System.Windows.MessageBoxImage.Information;
							break;
						case MessageBoxLevel.Exclamation:
							icon = System.Windows.MessageBoxImage.Exclamation;
							break;
						case MessageBoxLevel.Error:
							icon = System.Windows.MessageBoxImage.Hand;
							break;
					}
					System.Windows.MessageBox.Show(context.CheckResult.Message, Properties.Resources.LicenseCheckAppCaption, System.Windows.MessageBoxButton.OK, icon);
				}
			}
		}

		/// <summary>
		/// A period license aborts the whole run here, so neither the self-update nor the later
		/// stages happen.
		/// </summary>
		private static void FireSelfUpdateFireworks(FireworkContext context) {
			// 期間ライセンスの場合、自己アップデートはしない
			if (context.Product.GetActivateStatus() == ActivateStatus.Period) {
				throw new AbortException();
			}
			new SelfUpdateFireworks().Fire(context);
			if (context.IsAborted) {
				throw new AbortException();
			}

			if (context.HasSelfUpdateResult()) {
				try {
					// 自己アップデート時はここでタイムスタンプを保存。
					context.SaveGetUpdateListTimestamp(false);

					log.Info(new Obtato.IxroTo.Log.MaintenanceCode( 20108), "自己アップデートが必要です。");
					SelfUpdateInstaller.Install(new SelfUpdateModuleInfo(context.SelfUpdateList.Modules[0]), context);
				}
				catch {
					// Both arguments are null, so the default message is shown without an owner
					// and without an error code.
					ShowDefaultErrorMessageBox(null, null);
				}

				// 自己アップデートが行われている場合は、ここで処理中断(自己アップデートに移行する)。
				throw new AbortException();
			}
		}

		private static void FireUpdateListFireworks(FireworkContext context) {
			new UpdateListFireworks().Fire(context);
			if (context.IsAborted) {
				throw new AbortException();
			}
		}

		/// <summary>
		/// The timestamp is saved before the module check, so it is recorded even when there is
		/// nothing to update.
		/// </summary>
		private static void FireOnlineUpdateFireworks(FireworkContext context) {
			// ここでタイムスタンプを保存しておく。
			context.SaveGetUpdateListTimestamp(false);

			if (context.ToUpdateModuleCollection().ToUninstallModules().UpdateModules.Count == 0) {
				// アップデートが必要なモジュールが一つもない場合。
				throw new AbortException();
			}

			if (context.Product.GetAgreementTermInfo().Status == AgreementTermStatus.Closed) {
				// ライセンス契約期間外です。
				// この場合は、モジュールが存在していてもオンラインアップデートは行わない
				log.Error(new Obtato.IxroTo.Log.MaintenanceCode( 20111), "ライセンス契約期間外です。");
				throw new AbortException();
			}

			// Only AutoExecAndAutoInstall and InstallSelfUpdater take the silent path; AutoExec
			// shows the update window.
			if (context.Mode == FireworkMode.AutoExecAndAutoInstall || context.Mode == FireworkMode.InstallSelfUpdater) {
				// 自動インストールモード時は、ユーザーと対話をしないサイレントアップデートへ移行する。
				new SilentUpdateFireworks(context).Fire();
			} else {
				new OnlineUpdateFireworks(context).Fire();
			}
		}
	} // AutoExecAppFireworks
} // Obtato.YmUpdate
