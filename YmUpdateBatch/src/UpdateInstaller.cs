/*
 * Installs one downloaded update module by one of three routes, chosen from the module: major
 * version upgrade, MS update program, or ordinary updater. A major upgrade writes a product data
 * file, launches the downloaded program and waits for a named system event. The other two routes
 * launch the program and wait for it to exit. Ordinary installs then record the module under its
 * registry keys through the UpdateInstallerRegistryWriter extension methods. A reboot requirement
 * is thrown as AbortException.
 */
using System;
using System.Windows;			// for Application.Current, MessageBox
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;		// for CultureInfo
using System.IO;				// for Path
using System.Linq;
using System.Threading;

using Microsoft.Win32;

using Obtato.YmUtil;
using Obtato.YmUtil.Toolkit;
using Obtato.IxroTo;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.Protect;
using Obtato.NorviTor.ProcessInterface;
using Obtato.NorviTor.UpdateFireworks;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;
using UpdateModuleInfo = Obtato.NorviTor.UpdateFireworks.UpdateModuleInfo;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// アップデートモジュールのインストールを担当します。
	/// </summary>
	internal class UpdateInstaller
	{
		#region constants

		/// <summary>
		/// DLM に渡す値を持つ obtato プロダクトファイルのファイル名を表す定数文字列。
		/// </summary>
		private const string ProductDataFileName = "YmProduct.dat";

		/// <summary>
		/// DLM のシグナルを受信する際にタイムアウトするまでの待ち時間（ミリ秒）を表す定数。
		/// </summary>
		private const int DLMSignalWaitMilliseconds = 60000;

		/// <summary>
		/// MSKB モジュールのインストールに成功したことを表すリターンコードの値を表す定数。
		/// </summary>
		private const int MSKBInstallSuccessCode = 0;

		/// <summary>
		/// MSKB モジュールのインストール時にマシン再起動が必須であることを実際に再起動するよう促されることを表すリターンコードの値を表す定数。
		/// </summary>
		private const int MSKBRebootRequiredCode = 3010;

		/// <summary>
		/// MSKB モジュールのインストール時にマシン再起動が必須であることを実際のには再起動しないよう促されることを表すリターンコードの値を表す定数。
		/// </summary>
		private const int MSKBRebootSelectedByUserCode = 0x40010004;

		#endregion

		/// <summary>
		/// 新しいインスタンスを初期化して、<see cref="UpdateInstaller"/> クラスを初期化します。
		/// </summary>
		/// <param name="context">失敗時のメッセージの表示に使用されるコンテキスト</param>
		/// <param name="module">インストールを行うアップデートモジュールに関する情報</param>
		/// <param name="outputPath">指定した保存先にアップデートモジュールが作成されているものとして扱う</param>
		public UpdateInstaller(UpdateBatchContext context, UpdateModuleInfo module, string outputPath)
		{
			Context = context;
			Module = module;
			OutputPath = outputPath;
		}

		/// <summary>
		/// 失敗時のメッセージの表示に使用されるコンテキストを取得します。
		/// </summary>
		public UpdateBatchContext Context { get; private set; }

		/// <summary>
		/// インストールを行うアップデートモジュールに関する情報を取得します。
		/// </summary>
		public UpdateModuleInfo Module { get; private set; }

		/// <summary>
		/// アップデートモジュールが作成されている保存先のパスを取得します。
		/// </summary>
		public string OutputPath { get; private set; }

		/// <summary>
		/// このインスタンスに保持するアップデートモジュールのインストールを行います。
		/// </summary>
		/// <returns>インストールに成功すると true、失敗すると false</returns>
		/// <exception cref="System.IO.PathTooLongException">保存先パスが長すぎて Windows に問題を投げた</exception>
		/// <exception cref="System.IO.IOException">保存先パスの管理が上手くいかなかった</exception>
		public bool Install()
		{
			// For a Segment.M module the upgrade result is returned directly, so a 60 s timeout
			// returns false. If building the product data or creating the wait throws, the
			// exception is swallowed and the module falls through to the routes below.
			if (Module.Segment == Segment.M)
			{
				// メジャーバージョンアップの処理
				try
				{
					YmProduct ymProduct = CreateProductData();
					return InstallOMV(ymProduct);
				}
				catch { }
			}

			// An MSKB install can throw AbortException when a reboot is required; no try surrounds
			// this call, so the exception propagates to the caller.
			if (Module.IsMSKB)
				return InstallMSKBModule();

			bool isSuccess = InstallUpdateModule();

			if (!isSuccess)
			{
				log.Warn(new MaintenanceCode(20323), string.Format("{0} のインストールが中断されました。", Module.module_name));
			}

			return isSuccess;
		}

		/// <summary>
		/// アップデートモジュールの YM-DLM と obtato 製品が通信するための Obtato 製品情報を作成して、DLM が起動した後にも削除を行わないファイルを作成します。
		/// </summary>
		private YmProduct CreateProductData()
		{
			// The file goes under the Archive folder of the app data directory and stays after the
			// program starts; this code deletes it only when building or writing it fails.
			string productDatPath = Path.Combine(FilePath.GetObtatoAppDataDir("Archive"), ProductDataFileName);

			try
			{
				ProductInfo info = Context.Product;

				YmProduct product = new YmProduct();

				// Missing account info or a null number becomes 0, and a missing password becomes
				// an empty string, so the file is written even without an account.
				product.AccountNo = info.AccountInfo == null ? 0 : (null == info.AccountInfo.Number ? 0 : (int)info.AccountInfo.Number);
				product.Password = info.AccountInfo == null ? string.Empty : ((null == info.AccountInfo.Password) ? string.Empty : info.AccountInfo.Password);
				product.ProductID = (int)info.GetCurrentGradeDefInfo().ProductID;
				product.ProductRegistry = info.ModuleDefInfo.ApplicationRegkey;

				product.ModuleID = Module.module_id;
				product.RequiredValue = Module.required;
				product.SourceValue = IxroTo.BizLogic.OnlineUpdate.UpdateSource.OnlineUpdate;
				product.Segment = Module.segment;
				product.OUCompletedUrl = Context.UrlList.COUIF04020;

				product.ProductVersion = info.GetProductFileVersion();
				product.GatheringCategory = info.ModuleDefInfo.GatheringCategory.ToArray();

				product.Generation = 0;
				// The seed is the current millisecond plus the minute, at most 999 + 59 = 1058.
				// Next(999999) gives a suffix from 0 to 999998. The Global prefix places the event
				// in the global kernel namespace, which is shared across sessions.
				Random rnd = new Random(DateTime.Now.Millisecond + DateTime.Now.Minute); // 再現がないように、ミリ秒だけだと不足なので分を加えている
				product.OUWaitEventName = string.Format("Global\\YmUpdate_DLM_{0}", rnd.Next(999999));

				YmProductSerializer.Serialize(product, productDatPath);

				return product;
			}
			catch
			{
				File.Delete(productDatPath);

				throw;
			}
		}

		/// <summary>
		/// 指定したアップデートモジュールの導入を実行し、このスレッドを待機させます。
		/// </summary>
		/// <param name="ymproduct">アップデートモジュールのインストールを行うクラス</param>
		/// <returns>完了信号の受信に成功すると true、失敗すると false。</returns>
		/// <exception cref="System.Threading.AbandonedMutexException">名前付きシグナルの作成で失敗に記録された場合</exception>
		private bool InstallOMV(YmProduct ymproduct)
		{
			BackgroundWorker worker = new BackgroundWorker();

			worker.DoWork += (sender, e) =>
			{
				// Runs on a worker thread after a 100 ms pause. The process handle is disposed
				// immediately, because completion is detected through the named event rather than
				// by waiting on the process.
				System.Threading.Thread.Sleep(100);
				using (Process.Start(new ProcessStartInfo(OutputPath)))
				{
				}
			};

			worker.RunWorkerCompleted += (sender, e) =>
			{
				worker.Dispose();
			};

			// The manual-reset event is created before the worker starts, so a signal set by the
			// launched program cannot be missed. WaitOne returns false after
			// DLMSignalWaitMilliseconds, which is 60 s, if no signal arrives.
			using (EventWaitHandle dlmSignal = new EventWaitHandle(false, EventResetMode.ManualReset, ymproduct.OUWaitEventName))
			{
				worker.RunWorkerAsync();
				return dlmSignal.WaitOne(DLMSignalWaitMilliseconds);
			}
		}

		/// <summary>
		/// MS 更新プログラムモジュールのインストールを実行します。
		/// </summary>
		/// <remarks>
		/// MS 更新プログラムのインストール処理を行う際は、一部を除いてエラーを表示せず info レベルのログを残すのみとします。
		/// </remarks>
		private bool InstallMSKBModule()
		{
			string modelName = Module.MSKBInfo.MSKBName;
			string message = string.Format("MSKB[{0}]のインストールを開始します。", modelName);
			log.Info(new MaintenanceCode(20300), message);

			int installResult = FireInstall();

			// Plain success and MSKBRebootRequiredCode both count as installed and are logged; in
			// the reboot case the method then shows the restart message and aborts the whole batch
			// instead of returning.
			if (installResult == MSKBInstallSuccessCode || installResult == MSKBRebootRequiredCode)
			{
				message = string.Format("MSKB[{0}]のインストールが完了しました。（戻り値：{1}）", modelName, installResult);
				log.Info(new MaintenanceCode(20310), message);
				if (installResult == MSKBRebootRequiredCode)
				{
					MessagePresenter.ShowRequiredRebootForMSKBMessage();
					throw new AbortException(BatchExitCode.RebootRequired);
				}
				return true;
			}

			// MSKBRebootSelectedByUserCode also aborts with RebootRequired but logs a warning. Any
			// other code is logged at info level and returns false, which stops the remaining
			// installs.
			if (installResult == MSKBRebootSelectedByUserCode)
			{
				message = string.Format("MSKB[{0}]のインストールが中断されました（ユーザーによりOS再起動が要求された可能性がある）。（戻り値：{1}）", modelName, installResult);
				log.Warn(new MaintenanceCode(20312), message);
				MessagePresenter.ShowRequiredRebootForMSKBMessage();
				throw new AbortException(BatchExitCode.RebootRequired);
			}
			else
			{
				message = string.Format("MSKB[{0}]のインストールでエラーが発生しました。（戻り値：{1}）", modelName, installResult);
				log.Info(new MaintenanceCode(20311), message);
				return false;
			}
		}

		/// <summary>
		/// 製品に更新プログラムモジュールのインストールを実行させます。
		/// </summary>
		private bool InstallUpdateModule()
		{
			try
			{
				log.Info(new MaintenanceCode(20320), string.Format("{0} のインストールを開始します。", Module.module_name));

				// The updater's exit code is only logged. Success means that launching, waiting
				// and the registry update all finished without throwing; any exception becomes
				// false.
				int result = FireInstall();

				// 導入済み情報の登録
				string[] gatheringCategory = Context.Product.ModuleDefInfo.GatheringCategory.ToArray();
				// Throws when the registry holds no installed-module entry for this module id, so
				// an updater that wrote no entry counts as a failed install.
				Module.WriteRegistry(gatheringCategory);

				log.Info(new MaintenanceCode(20321), string.Format("{0} のインストールが完了しました。（戻り値：{1}）", Module.module_name, result));

				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// アップデートモジュールに備わる設定に基づいてアップデートモジュールをインストールを開始させて、アップデートモジュールのインストール作業が完了するまで現在のスレッドを待機させます。
		/// </summary>
		/// <returns></returns>
		private int FireInstall()
		{
			NetworkSettings settings = ClientInfo.Instance.NetworkSettings;

			ProcessStartInfo processInfo = null;

			bool forFirework = Context.Mode == FireworkMode.ForFire || Context.Mode == FireworkMode.ForHeatwave;
			System.Collections.Generic.List<string> optionList = new System.Collections.Generic.List<string>();

			// Example: generation 18 with WithoutCloneWait false, plus a non-empty cmd_line_info
			// in ForFire mode with automatic install on, gives the arguments /clone_wait and that
			// text, joined by one space.
			if (Context.Product.ModuleDefInfo.Generation >= 18 && !Module.WithoutCloneWait)
			{
				optionList.Add("/clone_wait");
			}

			if (!string.IsNullOrEmpty(Module.cmd_line_info) && settings.IsAutoInstallUpdater && forFirework)
			{
				optionList.Add(Module.cmd_line_info);
			}

			if (optionList.Count > 0)
			{
				processInfo = new ProcessStartInfo(OutputPath, String.Join(" ", optionList.ToArray()));
			}
			else
			{
				processInfo = new ProcessStartInfo(OutputPath);
			}

			int result;

			using (Process updaterProcess = Process.Start(processInfo))
			{
				updaterProcess.WaitForExit();
				result = updaterProcess.HasExited ? updaterProcess.ExitCode : 0;
			}

			return result;
		}

		private static readonly Logger log = new Logger();
	}

	/// <summary>
	/// アップデートモジュールのインストールが成功した際に、導入済みモジュールをレジストリに登録する機能を提供します。
	/// </summary>
	internal static class UpdateInstallerRegistryWriter
	{
		/// <summary>
		/// アップデートモジュールのインストールが成功した際に、導入済みモジュールをレジストリに登録します。
		/// </summary>
		/// <param name="module"></param>
		/// <param name="gatheringCategory"></param>
		public static void WriteRegistry(this Obtato.NorviTor.UpdateFireworks.UpdateModuleInfo module, string[] gatheringCategory)
		{
			// Each returned key is updated in turn; a null result, meaning no entry in any of the
			// given categories, writes nothing.
			var registryKeys = GetRegistryKeys(module, gatheringCategory);

			if (registryKeys != null)
			{
				foreach (string registryKey in registryKeys)
				{
					// Because the argument is a string, this call binds to the private overload
					// that writes one key.
					WriteRegistry(module, registryKey);
				}
			}
		}

		private static System.Collections.Generic.List<string> GetRegistryKeys(this Obtato.NorviTor.UpdateFireworks.UpdateModuleInfo module, string[] gatheringCategory)
		{
			InstalledModule[] modules = InstalledModule.LoadFromRegistry(m =>
				m.ModuleID == module.module_id && !string.IsNullOrEmpty(m.Category) && !string.IsNullOrEmpty(m.Name) && !string.IsNullOrEmpty(m.Version));

			if (modules == null || modules.Length == 0)
			{
				throw new InvalidOperationException("導入済みモジュール情報が書き込まれていません。");
			}

			var moduleSet = modules.Where(m => gatheringCategory.Contains(m.Category));

			// Only one category is used, the first in gatheringCategory order that has a matching
			// entry; for example, with categories A then B and entries in both, only A's HKLM
			// subkeys are returned.
			if (moduleSet != null && 0 < moduleSet.Count())
			{
				// 1つのアップデートモジュールで複数のたばねカテゴリが入っている可能性を考慮して、根っ子からHKEY_LOCAL_MACHINE名を取得する。
				return moduleSet.Where(m1 => m1.Category == gatheringCategory.First(c1 => moduleSet.Any(m2 => m2.Category == c1))).Select(m3 => m3.HKLM_SubKey).ToList();
			}

			return null;
		}

		private static void WriteRegistry(this Obtato.NorviTor.UpdateFireworks.UpdateModuleInfo module, string registryKey)
		{
			RegistryKey reg = null;

			try
			{
				// OpenSubKey returns null for a missing key. The exception that SetValue then
				// raises on null is swallowed like any other write failure, so a failed write
				// never fails the install.
				reg = Registry.LocalMachine.OpenSubKey(registryKey, true);
				reg.SetValue("Segment", module.Segment.ToString(), RegistryValueKind.String);
				reg.SetValue("Required", module.required, RegistryValueKind.DWord);
				reg.SetValue("Source", IxroTo.BizLogic.OnlineUpdate.UpdateSource.OnlineUpdate, RegistryValueKind.DWord);
			}
			catch
			{
				// 導入済みモジュールレジストリの書き込みに失敗した場合
			}
			finally
			{
				if (reg != null)
				{
					reg.Close();
					reg = null;
				}
			}
		}
	}
}
