using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.YmUtil;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// RetryWindow.xaml の相互作用ロジック
	/// </summary>
	public partial class RetryWindow : Window
	{
		/// <summary>
		/// RetryWindow クラスの新しいインスタンスを初期化します。
		/// </summary>
		public RetryWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// 「再試行」ボタンがクリックされたときに処理されます。
		/// </summary>
		/// <param name="sender">イベントの送信元。</param>
		/// <param name="e">イベント引数。</param>
		private void RetryButton_Click(object sender, RoutedEventArgs e)
		{
			// Only a true DialogResult lets ShowRetryWindow check again; closing with × aborts the
			// install.
			this.DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// Window.Loaded イベントが発生したときに処理されます。
		/// </summary>
		/// <param name="sender">イベントの送信元。</param>
		/// <param name="e">イベント引数。</param>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Focus starts on 再試行, so pressing Enter retries straight away.
			Keyboard.Focus(this.retryButton);
		}
	}
}
