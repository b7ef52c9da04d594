/*
 * Resolves the product to update from the command line and chooses how the update runs. Create
 * reads the switches and returns an unattended or a user-driven subclass. The shared constructor
 * picks the product, and any failure while doing so becomes an AbortException. Fire sets the WCF
 * timeout flag, checks connectivity and then calls the subclass's Run. The mutex fields are filled
 * by subclasses or left null, and Dispose(bool) releases whichever are set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.NorviTor.Services;
using Obtato.YmUpdate.Properties;
using Obtato.NorviTor;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.YmUtil;
using Obtato.YmUtil.Toolkit;
using Obtato.IxroTo.Controls;

namespace Obtato.YmUpdate {
	internal abstract class AppFireworks :IDisposable {
		protected static readonly Logger log = new Logger();
		/// <summary>
		/// Assigned by a subclass's Run and released in Dispose(bool), so the lock is freed even
		/// when Run throws.
		/// </summary>
		protected ProductMutex mutex;

		private NamedGlobalMutex updateMutex;

		/// <summary>
		/// Every failure here is logged and surfaces as AbortException, so callers handle only one
		/// exception type when the arguments are bad.
		/// </summary>
		protected AppFireworks(string[] args) {
			IsDisposed = false;

			IList<ProductInfo> productList = null;
			try {
				productList = ExtractProductInfoList(args);
				if (productList.Count == 0) {
					log.Fatal(new Obtato.IxroTo.Log.MaintenanceCode( 30002), "引数が不正です。");
					throw new AbortException();
				}
			} catch (AbortException) {
				// Rethrown as is, so the AbortException for an empty list is not wrapped again by
				// the general catch below.
				throw;
			}
			catch (Exception ex) {
				log.Fatal(new Obtato.IxroTo.Log.MaintenanceCode( 30002), "引数が不正です。");
				throw new AbortException(ex);
			}

			// Only the first valid product is used; any further product paths in the arguments are
			// ignored.
			Product = productList[0];

			var fireworks = new StringBuilder();
			fireworks.AppendLine("オンラインアップデート対象製品を取得しました。");
			fireworks.AppendFormat("{0}：{1}", Product.ModuleDefInfo.ID, Product.ModulePath);
			fireworks.AppendLine();
			log.Debug(new Obtato.IxroTo.Log.MaintenanceCode( 0), fireworks.ToString());
		}

		#region Properties and events

		public bool IsDisposed { get; private set; }
		public ProductInfo Product { get; private set; }

		#endregion

		/// <summary>
		/// The switch checks run in order. When both /AUTOEXEC and /SELFAUTO are present, the
		/// AutoExec branch wins. Arguments are matched exactly after Trim, so case matters.
		/// </summary>
		public static AppFireworks Create(string[] args) {
			string exeFilePath = System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			log.InfoVersionLog(exeFilePath);
			log.Info(new Obtato.IxroTo.Log.MaintenanceCode( 42000), "オンラインアップデートモジュール(選択処理)が起動しました。");

			// Must run before NetworkSettings is read below and in IsOnline.
			ClientInfo.Instance.Initialize();

			// 引数に/AUTOEXECが指定されていたら自動実行モード。
			if (Array.Exists(args, a => { return a.Trim() == "/AUTOEXEC"; })) {
				log.Debug(new Obtato.IxroTo.Log.MaintenanceCode( 0), "自動実行モードが指定されました。");

				var runMode = ClientInfo.Instance.NetworkSettings.IsAutoInstallUpdater ? FireworkMode.AutoExecAndAutoInstall : FireworkMode.AutoExec;

				return new AutoExecAppFireworks(args, runMode);
			}

			// 引数に/SELFAUTOが指定されていたら自己アップデートから自動実行モード。
			if (Array.Exists(args, a => { return a.Trim() == "/SELFAUTO"; })) {
				log.Debug(new Obtato.IxroTo.Log.MaintenanceCode( 0), "自己アップデートから自動実行が指定されました。");

				return new AutoExecAppFireworks(args, FireworkMode.InstallSelfUpdater);
			}

			Obtato.IxroTo.Laou.OpeLog.OnlineUpdate.Logger.Instance.StartupUserExec();
			log.Debug(new Obtato.IxroTo.Log.MaintenanceCode( 0), "ユーザー実行モードで実行します。");

			// それ以外は通常起動
			return new UserExecAppFireworks(args);
		}

		/// <summary>
		/// When offline, the base RunForOffline throws AbortException, so Run is reached only if a
		/// subclass overrides it to return.
		/// </summary>
		public void Fire() {
			Initialize();

			if (!IsOnline()) {
				// オフライン時の動作を行う。
				RunForOffline();
			}

			Run();
		}

		/// <summary>
		/// IsDisposed makes repeated Dispose calls do nothing.
		/// </summary>
		public void Dispose() {
			if (!IsDisposed) {
				Dispose(true);
				IsDisposed = true;
			}
		}

		protected abstract void Run();

		protected virtual void Dispose(bool disposing) {
			// 終了処理。
			if (updateMutex != null) {
				if (updateMutex.IsLocked) {
					updateMutex.Unlock();
				}
				updateMutex.Dispose();
				updateMutex = null;
			}

			if (mutex != null) {
				if (mutex.IsLocked) {
					mutex.Unlock();
				}
				mutex.Dispose();
				mutex = null;
			}
		}

		protected virtual void RunForOffline() {
			throw new AbortException();
		}

		// デフォルトのエラーメッセージボックスを表示
		protected static void ShowDefaultErrorMessageBox(System.Windows.Window owner, Exception ex)
		{
			var sb = new StringBuilder();
			sb.AppendLine("弥生オンラインアップデートの最新プログラムが更新できませんでした。");
			sb.Append("しばらく時間を置いてから再度更新してください。");
			sb.AppendLine("再度同じエラーが出た場合は、カスタマーセンターにご連絡ください。");
			// When ex is null or not a server response exception, the message has no error code
			// line.
			var se = ex as SVResponseExceptionBase;
			if (se != null) {
				sb.AppendFormat("エラーコード：{0}", se.Result);
			}
			CCMessageBox.Show(sb.ToString(), Resources.AppCaption, System.Windows.MessageBoxImage.Exclamation, owner);
		}

		/// <summary>
		/// Keeps the arguments that name an existing file after trimming. Any path whose
		/// ProductInfo constructor throws is dropped without logging, so the result can be empty
		/// even when files exist.
		/// </summary>
		private static IList<ProductInfo> ExtractProductInfoList(string[] args) {
			var list = new List<ProductInfo>();

			var paths = Array.FindAll(args, a => { return System.IO.File.Exists(a.Trim()); });
			if (paths == null || paths.Length == 0) {
				return list;
			}

			foreach (var path in paths) {
				try {
					var product = new ProductInfo(path);
					list.Add(product);
				}
				catch {
				}
			}

			return list;
		}

		/// <summary>
		/// Works like ExtractProductInfoList but reads registry modules with a non-empty ExePath.
		/// Modules that ProductInfo rejects are skipped silently.
		/// </summary>
		private static IList<ProductInfo> GetInstalledProductList() {
			var list = new List<ProductInfo>();

			var modules = InstalledModule.LoadFromRegistry(m => { return !String.IsNullOrEmpty(m.ExePath); });
			if (modules == null || modules.Length == 0) {
				return list;
			}

			foreach (var module in modules) {
				try {
					var product = new ProductInfo(module.ExePath);
					list.Add(product);
				}
				catch {
				}
			}

			return list;
		}

		private static void Initialize() {
			// クライアント設定を取得する場合は、通信タイムアウトにクライアント設定の値を使います。
			WCFClientFactory.IsUseNetworkSettingTimeout = true;
		}

		/// <summary>
		/// Online only when a network interface is available and the client setting also says
		/// online; either one failing gives false.
		/// </summary>
		private static bool IsOnline() {
			var isOnline = ClientInfo.Instance.NetworkSettings.IsOnline;
			if (!System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() || isOnline == false) {
				// ネットワークインターフェイスの状態がNGなら、オフライン。
				log.Info(new Obtato.IxroTo.Log.MaintenanceCode( 20100), "オフライン状態のため通信を行いません。");
				return false;
			}

			return true;
		}

	} // AppFireworks
} // Obtato.YmUpdate
