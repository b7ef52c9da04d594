using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.ComponentModel;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.NorviTor.Downloader;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// GetListProgress.xaml の相互作用ロジック
	/// </summary>
	public partial class GetListProgress : Window
	{
		private bool isLoaded = false;
		private Delegate method;
		private object[] parameters;
		private bool isCloseLock = true;

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public GetListProgress()
		{
			InitializeComponent();
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="method"></param>
		/// <param name="parameters"></param>
		public GetListProgress(Delegate method, params object[] parameters)
			: this()
		{
			this.method = method;
			this.parameters = parameters;

			this.Initialize();
		}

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
			this.header.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(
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

				// メソッドを実行する。※引数をセットしていない場合は実施しない
				if (this.method != null)
				{
					// The delegate is expected to start work asynchronously; a blocking call here
					// would freeze the window on Loaded.
					this.method.DynamicInvoke(this.parameters);
				}

				this.isLoaded = true;
			}
		}

		/// <summary>
		/// ウインドウ終了時
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// Stays locked until UnlockClose is called, so the window can only be closed after the
			// work finishes.
			e.Cancel = this.isCloseLock;
		}
	}
}
