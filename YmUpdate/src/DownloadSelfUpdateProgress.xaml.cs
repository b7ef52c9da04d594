/*
 * Downloads a self-update module with ModuleDownloader in a draggable progress window that refuses
 * to close until the download ends. The caller sets Module through
 * SetSelfUpdateModuleAndIsInstalled before showing the window, because Window_Loaded builds the
 * downloader from it. Progress events drive the bar. The completion handler sets OutputPath only
 * on success, disposes the downloader, lifts the close lock and closes the window. A null
 * OutputPath after the window closes therefore means the download was cancelled or failed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Net;
using System.ComponentModel;
using Obtato.NorviTor.Downloader;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// DownloadSelfUpdateProgress.xaml の相互作用ロジック
	/// </summary>
	public partial class DownloadSelfUpdateProgress : Window
	{
		/// <summary>
		/// Keeps the download from starting again if Loaded fires more than once.
		/// </summary>
		private bool isLoaded = false;
		private static Obtato.YmUtil.Logger log = new Obtato.YmUtil.Logger();
		/// <summary>
		/// While true, Window_Closing cancels every close request, including one from the user.
		/// </summary>
		private bool isCloseLock = true;

		/// <summary>
		/// ダウンローダー
		/// </summary>
		private ModuleDownloader downloader;

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public DownloadSelfUpdateProgress()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// ダウンロード対象のモジュールを取得して、ダウンロードするか判定
		/// /// </summary>
		/// <param name="module"></param>
		/// <returns></returns>
		public bool SetSelfUpdateModuleAndIsInstalled(SelfUpdateModuleInfo module)
		{
			this.Module = module;

			// The result comes from ModuleDownloader.IsDownloaded for the module; nothing is
			// downloaded here.
			return ModuleDownloader.IsDownloaded(module);
		}

		/// <summary>
		/// ダウンロードモジュールパスを取得
		/// </summary>
		public string OutputPath { get; private set; }

		/// <summary>
		/// 自己アップデートモジュールの情報を取得する
		/// </summary>
		public SelfUpdateModuleInfo Module { get; private set; }

		/// <summary>
		/// ロックを解除する
		/// </summary>
		public void UnlockClose()
		{
			this.isCloseLock = false;
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		private void Initialize()
		{
			header.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(
				(a, e) =>
				{
					this.DragMove();
				});
		}

		/// <summary>
		/// ロード時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// 初回のロード時のみ
			if (!this.isLoaded)
			{
				// 前面に表示していた場合は暫定的に背面に移動する
				this.Topmost = false;
				this.Activate();

				log.Info(new IxroTo.Log.MaintenanceCode(40204), "(WF)自己アップデートモジュールダウンロード開始しました。");

				// Both handlers are attached before DownloadModuleAsync, so no early event is
				// missed.
				this.downloader = new ModuleDownloader(this.Module);
				this.downloader.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Downloader_ProgressChanged);
				this.downloader.DownloadFileCompleted += new AsyncCompletedEventHandler(Downloader_DownloadCompleted);

				// ダウンロード実行
				this.downloader.DownloadModuleAsync();

				this.isLoaded = true;
			}
		}

		/// <summary>
		/// ダウンロード進捗状況を変更する際のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Downloader_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			this.progress.Value = e.ProgressPercentage;
		}

		/// <summary>
		/// ダウンロードが終わった時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Downloader_DownloadCompleted(object sender, AsyncCompletedEventArgs e)
		{
			log.Info(new IxroTo.Log.MaintenanceCode(40205), "(WF)自己アップデートモジュールダウンロード終了しました。");

			// ダウンロードが完了した場合、ダウンロード先を返却する
			if (!e.Cancelled && e.Error == null)
			{
				// On cancel or error, OutputPath stays unset.
				this.OutputPath = this.downloader.OutputFilePath;
			}

			this.downloader.Dispose();

			// Unlocking must come before Close, or Window_Closing would cancel the close and leave
			// the window open.
			this.UnlockClose();
			this.Close();
		}

		/// <summary>
		/// ウインドウ終了時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			e.Cancel = this.isCloseLock;
		}
	}
}
