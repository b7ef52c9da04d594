/*
 * Holds the text and icons for the retry dialog. IsRunningObtatoPrograms asks for the running
 * product applications. When there are none it returns false and changes nothing. Otherwise it
 * fills the messages and returns true. Visible names lead to an information message that asks the
 * user to close them and retry. If every name is hidden, it shows a warning that asks for a
 * Windows restart instead. The settable properties raise PropertyChanged only when their value
 * really changes, so a binding does not refresh when the same text is assigned again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Interop;
using System.Windows.Media.Imaging;
using Obtato.YmUpdateBatch.Mvvm;
using Obtato.YmUtil;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// 再試行ウィンドウのビューモデルを表します。
	/// </summary>
	internal class RetryViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Counts the running applications whose name does not start with "[hidden]". It is reset
		/// on each check.
		/// </summary>
		private int _runningProcessDisplayCount = 0;
		private string _message1 = null;
		private string _runningProcessList = null;
		private string _message2 = null;

		/// <summary>
		/// プロパティが変更したときに発生します。
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// 表示メッセージ１を取得・設定します。
		/// </summary>
		public string Message1
		{
			get
			{
				return _message1;
			}
			set
			{
				// The equality check stops a notification when the same value is assigned again.
				if (_message1 == value) { return; }
				_message1 = value;
				OnPropertyChanged(nameof(Message1));
			}
		}

		/// <summary>
		/// 起動中のアプリケーションの一覧を取得・設定します。
		/// </summary>
		public string RunningProcessList
		{
			get
			{
				return _runningProcessList;
			}
			set
			{
				if (_runningProcessList == value) { return; }
				_runningProcessList = value;
				OnPropertyChanged(nameof(RunningProcessList));
			}
		}

		/// <summary>
		/// 表示メッセージ２を取得・設定します。
		/// </summary>
		public string Message2
		{
			get
			{
				return _message2;
			}
			set
			{
				if (_message2 == value) { return; }
				_message2 = value;
				OnPropertyChanged(nameof(Message2));
			}
		}

		/// <summary>
		/// タイトルを取得します。
		/// </summary>
		public string Title
		{
			get { return "弥生オンラインアップデート"; }
		}

		/// <summary>
		/// 警告アイコンを表すビットマップ画像ソースを取得します。
		/// </summary>
		public BitmapSource WarningImageSource
		{
			get;
			private set;
		}

		/// <summary>
		/// 情報アイコンを表すビットマップ画像ソースを取得します。
		/// </summary>
		public BitmapSource InformationImageSource
		{
			get;
			private set;
		}

		/// <summary>
		/// アイコン画像ソースを取得します。
		/// </summary>
		public BitmapSource IconImageSource
		{
			get;
			private set;
		}

		/// <summary>
		/// RetryViewModel クラスの新しいインスタンスを初期化します。
		/// </summary>
		public RetryViewModel()
		{
			CreateWarningImageSource();
			CreateInformationImageSource();
			// The information icon is the default until the first check picks one.
			IconImageSource = InformationImageSource;
		}

		/// <summary>
		/// 弥生製品の起動状態を取得します。
		/// </summary>
		/// <returns>起動中の弥生アプリケーションが存在すれば true。それ以外なら false。</returns>
		public bool IsRunningObtatoPrograms()
		{
			List<ExeData> runningApps = new List<ExeData>(AppProcessList.GetRunningProductApps());
			// With no running applications the method returns early, so the messages stay as they
			// were and no ProcessRunningMessage is sent.
			if (runningApps.Count < 1) { return false; }

			_runningProcessDisplayCount = 0;
			StringBuilder tmp = new StringBuilder();
			for (int i = 0; i < runningApps.Count; i++)
			{
				// Hidden entries are left out of the display but still count in runningApps. So
				// the method can return true while the display count is 0, which leads to the
				// warning branch.
				if (runningApps[i].ExeJapaneseName.StartsWith("[hidden]") == false)
				{
					_runningProcessDisplayCount++;

					// Each visible name is indented by two spaces and ends with a line break. For
					// two names A and B this builds "  A", newline, "  B", newline. The trailing
					// break is trimmed before display.
					tmp.Append("  ");
					tmp.AppendLine(runningApps[i].ExeJapaneseName);
				}
			}

			if (_runningProcessDisplayCount > 0)
			{
				IconImageSource = InformationImageSource;
				Message1 = "オンラインアップデートを続行するためには、\r\n起動中の弥生製品を終了する必要があります。\r\nアップデートを続行する場合は、この画面を残したまま、\r\n起動している以下の弥生製品";
				RunningProcessList = tmp.ToString().TrimEnd(new char[] { '\r', '\n' });
				Message2 = "を終了（×ボタンをクリック）してから、" + "\r\n" +
						"[再試行]ボタンをクリックしてください。";
			}
			else
			{
				// This branch runs only when every running application is hidden, so there is
				// nothing the user can close by name.
				IconImageSource = WarningImageSource;
				Message1 = "弥生製品が正常に終了していません。\r\nWindowsを再起動して、再度弥生製品から\r\nオンラインアップデートを行ってください。";
				RunningProcessList = "";
				Message2 = "";
			}

			// Sent in both branches. In the warning case it carries an empty list.
			Messenger.Default.Send(this, new ProcessRunningMessage(RunningProcessList));
			return true;
		}

		#region private methods

		/// <summary>
		/// PropertyChanged イベントを発生させます。
		/// </summary>
		/// <param name="propertyName">プロパティ名。</param>
		private void OnPropertyChanged(string propertyName)
		{
			// Copying the handler to a local first means a handler removed between the null check
			// and the call cannot cause a null invocation.
			var e = PropertyChanged;
			if (e != null)
			{
				e(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// 警告アイコンの画像ソースを生成します。
		/// </summary>
		private void CreateWarningImageSource()
		{
			// Turns the system icon handle into a WPF BitmapSource. Int32Rect.Empty takes the
			// whole icon.
			Icon icon = SystemIcons.Warning;
			this.WarningImageSource = Imaging.CreateBitmapSourceFromHIcon(
				icon.Handle,
				System.Windows.Int32Rect.Empty,
				BitmapSizeOptions.FromEmptyOptions());
		}

		/// <summary>
		/// 情報アイコンの画像ソースを生成します。
		/// </summary>
		private void CreateInformationImageSource()
		{
			Icon icon = SystemIcons.Information;
			this.InformationImageSource = Imaging.CreateBitmapSourceFromHIcon(
				icon.Handle,
				System.Windows.Int32Rect.Empty,
				BitmapSizeOptions.FromEmptyOptions());
		}

		#endregion
	}
}
