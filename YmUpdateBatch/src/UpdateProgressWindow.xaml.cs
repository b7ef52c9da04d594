/*
 * Hosts the progress view. On its first Loaded event it subscribes to the close and retry
 * messages, then starts the view model's update. Closing is cancelled unless it comes through
 * CloseWindowMessage, so the title-bar close has no effect while the update runs. The retry
 * handler keeps showing a modal RetryWindow while product applications are still running.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.YmUpdateBatch.Mvvm;
using Obtato.YmUtil;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// 進捗ウィンドウクラスを表します。
	/// </summary>
	public partial class UpdateProgressWindow : Window
	{
		private static readonly Logger log = new Logger();

		/// <summary>
		/// ウィンドウのクローズボタンはアプリ側でクローズしない場合はロックする。
		/// </summary>
		bool isCloseLock = true;
		/// <summary>
		/// ロード済判定フラグ。
		/// </summary>
		bool isLoaded = false;

		/// <summary>
		/// クラスを初期化します。
		/// </summary>
		public UpdateProgressWindow()
		{
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// タイトルバー部分を使用してウィンドウを移動できるよう設定します。
		/// </summary>
		private void Initialize()
		{
			// タイトルバー部分でDragMove
			this.header.PreviewMouseLeftButtonDown += new MouseButtonEventHandler((e, m) =>
			{
				// Pressing the left mouse button on the header starts a window drag.
				this.DragMove();
			});
		}

		/// <summary>
		/// クローズのロックを解除してウィンドウを閉じます。
		/// </summary>
		/// <param name="msg">メッセージ。</param>
		private void CloseWindow(CloseWindowMessage msg)
		{
			// The lock is lifted first, otherwise Window_Closing would cancel this Close.
			isCloseLock = false;
			this.Close();
		}

		/// <summary>
		/// 弥生製品が起動中の間、再試行ウィンドウを表示します。
		/// </summary>
		/// <param name="msg">メッセージ。</param>
		private void ShowRetryWindow(RetryWindowMessage msg)
		{
			var viewModel = new RetryViewModel();
			// The check runs again after each Retry click. If nothing is running at the start,
			// Result becomes true without any dialog. Closing the dialog in any way other than
			// Retry sets Result to false.
			while (viewModel.IsRunningObtatoPrograms() == true)
			{
				var window = new RetryWindow();
				window.DataContext = viewModel;
				window.Owner = this;
				bool? result = window.ShowDialog();
				if (result != true)
				{
					msg.Result = false;
					return;
				}
			}

			msg.Result = true;
		}

		#region イベントハンドラ

		#region ウィンドウ

		/// <summary>
		/// Window.Loaded イベントが発生したときに処理されます。
		/// </summary>
		/// <param name="sender">イベントの送信元。</param>
		/// <param name="e">イベント引数。</param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// This guard makes the subscriptions and UpdateAsync run only once, even if Loaded is
			// raised again.
			if (isLoaded == true) { return; }

			this.Topmost = false;
			this.Activate();

			// The handlers are registered before UpdateAsync starts, so messages from the view
			// model always find a recipient.
			Messenger.Default.Register<CloseWindowMessage>(this, CloseWindow);
			Messenger.Default.Register<RetryWindowMessage>(this, ShowRetryWindow);

			var viewModel = (UpdateProgressViewModel)this.DataContext;
			viewModel.UpdateAsync();
			isLoaded = true;
		}

		/// <summary>
		/// Window.Closing イベントが発生したときに処理されます。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト。</param>
		/// <param name="e">イベント引数。</param>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// While isCloseLock is true, every close request is cancelled.
			e.Cancel = isCloseLock;
		}

		#endregion

		#region ボタン

		/// <summary>
		/// 「中止」ボタンがクリックされた時に処理されます。
		/// </summary>
		/// <param name="sender">イベントの送信元。</param>
		/// <param name="e">イベント引数。</param>
		private void CancelButton_Click(object sender, RoutedEventArgs e)
		{
			var viewModel = (UpdateProgressViewModel)this.DataContext;
			// Before the worker has created the downloader this call does nothing.
			viewModel.CancelDownload();
		}

		#endregion

		#endregion
	}
}
