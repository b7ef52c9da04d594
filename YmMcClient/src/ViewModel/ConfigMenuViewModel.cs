/*
 * Backs the settings ribbon menu of the launcher window. InitializeCommands binds each menu
 * command to a private handler and copies the product tab data from the main view model. It also
 * subscribes to the main view model's refresher and open-data view model, so IsRefreshEnabled and
 * IsLogoutEnabled follow whether those are busy. Handlers share the main view model's
 * IsShowSubDialog flag, which is raised while a modal dialog is up, and the
 * IsShowGuide1/IsShowGuide2 flags that select the visible guide. A login or confirmed logout ends
 * by updating the user info, clearing new arrivals and starting a full refresh, while the refresh
 * item runs the detect variant instead.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.Communicate;
using Obtato.CommonApp.CCProxy.Communication.Login;
using Obtato.MessageCenter.Client.Center;
using Obtato.MessageCenter.Client.Controls.ConfigMenu;
using Obtato.MessageCenter.Client.Files;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Model;
using Obtato.MessageCenter.Client.Model.Launcher;
using Obtato.MessageCenter.Client.Properties;
using Obtato.MessageCenter.Client.Ymc.OpeLog;
using Obtato.MessageCenter.Client.SeldeNo;
using Obtato.MessageCenter.Common;

namespace Obtato.MessageCenter.Client.ViewModel
{
	class ConfigMenuViewModel : LauncherViewModelBase
	{
		public ConfigMenuViewModel(InformationWindowViewModel mainViewModel)
			: base(mainViewModel)
		{
			// The suggestion flag is copied only when the whole chain down to the information area
			// exists; otherwise it keeps its default false, which makes the login item start the
			// normal login.
			if (mainViewModel != null
				&& mainViewModel.HomeViewModel != null
				&& mainViewModel.HomeViewModel.InformationAreaViewModel != null)
			{
				this.IsSuggestMessageForConfig
					= mainViewModel.HomeViewModel.InformationAreaViewModel.IsSuggestMessage;
			}
		}

		#region プロパティ
		/// <summary>
		/// 認証基盤IAppModelを取得する
		/// </summary>
		private Obtato.CommonApp.CCProxy.Communication.Communicate.IAppModel appModel
		{
			// Re-reads the singleton on every access, so each login check sees the singleton's
			// current state.
			get
			{
				return Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel.Singleton;
			}
		}

		/// <summary>
		/// 「ご意見・ご要望」表示フラグを取得または設定
		/// </summary>
		bool isSuggestMessageForConfig;
		public bool IsSuggestMessageForConfig
		{
			get
			{
				return this.isSuggestMessageForConfig;
			}
			set
			{
				// Returns early on an unchanged value so no redundant change notification is
				// raised.
				if (this.isSuggestMessageForConfig == value)
				{
					return;
				}
				this.isSuggestMessageForConfig = value;
				this.OnPropertyChanged("IsSuggestMessageForConfig");
			}
		}

		#endregion


		#region コマンド

		/// <summary>
		/// ログイン / ログアウトコマンドを取得する
		/// </summary>
		public DelegateCommand LoginLogoutCommand { get; private set; }

		/// <summary>
		/// 最新情報の取得コマンド(直近の更新情報からメッセージを利用可否判定する処理を実行しない)を取得する
		/// </summary>
		public DelegateCommand RefreshCommand { get; private set; }

		/// <summary>
		/// ライセンス認証管理を呼び出すコマンドを取得する
		/// </summary>
		public DelegateCommand ExecLicenseManagerCommand { get; private set; }

		/// <summary>
		/// ネットワーク設定を呼び出すコマンドを取得する
		/// </summary>
		public DelegateCommand ExecNetworkSettingCommand { get; private set; }

		/// <summary>
		/// 過去年度製品のオンラインアップデート画面を呼び出すコマンドを取得する
		/// </summary>
		public DelegateCommand PastProductOnlineUpdateCommand { get; private set; }

		/// <summary>
		/// 設定コマンドを取得する
		/// </summary>
		public DelegateCommand ConfigCommand { get; private set; }

		/// <summary>
		/// ヘルプコマンドを取得する
		/// </summary>
		public DelegateCommand ViewHelpCommand1 { get; private set; }

		/// <summary>
		/// バージョン情報（カレント）コマンドを取得する
		/// </summary>
		public DelegateCommand ViewHelpCommand2 { get; private set; }

		/// <summary>
		/// バージョン情報（各ビュー）コマンドを取得する
		/// </summary>
		public DelegateCommand ViewHelpCommand3 { get; private set; }

		/// <summary>
		/// はじめにお読みくださいイベント
		/// </summary>
		public DelegateCommand ViewHelpCommand4 { get; private set; }

		/// <summary>
		/// 操作ガイダンス
		/// </summary>
		public DelegateCommand ViewHelpCommand5 { get; private set; }

		/// <summary>
		/// リボンメニューの展開 / 格納コマンドを取得する
		/// </summary>
		public DelegateCommand ExpandMenuCommand { get; private set; }

		/// <summary>
		/// 契約情報画面を表示するコマンドを取得する
		/// </summary>
		public DelegateCommand ContractInfoCommand { get; private set; }

        #endregion


        #region コマンド動作確認

        /// <summary>
        /// コマンドを初期化する
        /// </summary>
        protected override void InitializeCommands()
		{
			this.LoginLogoutCommand = new DelegateCommand(
				this.ExecLoginLogoutCommand);

			this.RefreshCommand = new DelegateCommand(
				this.ExecRefreshDetectCommand);

			this.ExecLicenseManagerCommand = new DelegateCommand(
				this.ExecLicenseManager);

			this.ExecNetworkSettingCommand = new DelegateCommand(
				this.ExecNetworkSetting);

			this.PastProductOnlineUpdateCommand = new DelegateCommand(
				this.ExecPastProductOnlineUpdate);

			this.ConfigCommand = new DelegateCommand(
				this.ShowConfigDialog);

            this.ViewHelpCommand1 = new DelegateCommand(
                this.ViewHelp1);

            this.ViewHelpCommand2 = new DelegateCommand(
                this.ViewHelp2);

            this.ViewHelpCommand3 = new DelegateCommand(
                this.ViewHelp3);

            this.ViewHelpCommand4 = new DelegateCommand(
                this.ViewHelp4);

            this.ViewHelpCommand5 = new DelegateCommand(
                this.ViewHelp5);

            this.ContractInfoCommand = new DelegateCommand(
				this.ContractInfoCommand_Execute);

			// The tab data is copied once here; RefreshConfigMenuBar re-reads it when the main
			// view model's instance is later replaced.
			this.ProductTabData = this.MainViewModel.ProductTabData;
			this.MainViewModel.Refresher.PropertyChanged += this.Refresher_PropertyChanged;
			this.MainViewModel.OpenDataViewModel.PropertyChanged += this.OpenData_PropertyChanged;

			// While isExpanded still holds its default false, this assignment is a no-op and does
			// not touch IsClosePopup, so the popup state is set explicitly on the next line.
			this.IsExpand = false;
			this.IsClosePopup = true;
		}

		private void OpenData_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsBusy")
			{
				// IsBusy is read inside the action, so when the update is queued through
				// BeginInvoke the flag reflects the state at execution time, not at the moment of
				// the event.
				Action action = () =>
				{
					this.IsLogoutEnabled = !this.MainViewModel.OpenDataViewModel.IsBusy;
				};
				// Runs inline on the window's UI thread and otherwise queues the update on that
				// window's dispatcher, because the event can arrive on another thread.
				if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
				{
					action();
				}
				else
				{
					this.MainViewModel.Host.WindowManager.Window.Dispatcher.BeginInvoke(action);
				}
			}
		}

		private void Refresher_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "IsRefreshing")
			{
				// Same marshalling as OpenData_PropertyChanged: IsRefreshing is read when the
				// action runs, and the refresh item is enabled only while no refresh is in
				// progress.
				Action action = () =>
				{
					this.IsRefreshEnabled = !this.MainViewModel.Refresher.IsRefreshing;
				};
				if (this.MainViewModel.Host.WindowManager.Window.Dispatcher.CheckAccess())
				{
					action();
				}
				else
				{
					this.MainViewModel.Host.WindowManager.Window.Dispatcher.BeginInvoke(action);
				}
			}
		}

		private void SetLoginLogoutCaption()
		{
			// In this class only the IsExpand setter calls this, so the caption reflects the login
			// state at the moment the menu is expanded or collapsed.
			if (this.appModel.IsLoggedIn)
			{
				this.LoginLogoutCaption = "ログアウト";
			}
			else
			{
				this.LoginLogoutCaption = "ログイン";
			}
		}

		#region プロパティ

		/// <summary>
		/// Starts true so logout is available before the first IsBusy notification arrives.
		/// </summary>
		private bool isLogoutEnabled = true;

		public bool IsLogoutEnabled
		{
			get
			{
				return this.isLogoutEnabled;
			}
			private set
			{
				// Unlike the other setters here, this one raises the notification even when the
				// value is unchanged.
				this.isLogoutEnabled = value;
				this.OnPropertyChanged("IsLogoutEnabled");
			}
		}

		/// <summary>
		/// Starts true so refresh is available before the first IsRefreshing notification arrives.
		/// </summary>
		private bool isRefreshEnabled = true;

		public bool IsRefreshEnabled
		{
			get
			{
				return this.isRefreshEnabled;
			}
			private set
			{
				this.isRefreshEnabled = value;
				this.OnPropertyChanged("IsRefreshEnabled");
			}
		}

		public void RefreshConfigMenuBar()
		{
			// The ProductTabData setter always notifies, so bindings refresh even when the same
			// instance is assigned again.
			this.ProductTabData = this.MainViewModel.ProductTabData;
		}

		/// <summary>
		/// データを取得または設定する
		/// </summary>
		private ProductTabData productTabData;
		public ProductTabData ProductTabData
		{
			get
			{
				return this.productTabData;
			}
			private set
			{
				this.productTabData = value;
				this.OnPropertyChanged("ProductTabData");
			}
		}

		/// <summary>
		/// メニューの展開状態を取得または設定
		/// </summary>
		private bool isExpanded;

		public bool IsExpand
		{
			get
			{
				return this.isExpanded;
			}

			set
			{
				// Acts only on a real change: the caption is re-evaluated and IsClosePopup is kept
				// as the inverse, e.g. expanding sets IsClosePopup to false.
				if (this.isExpanded != value)
				{
					this.isExpanded = value;
					this.OnPropertyChanged("IsExpand");

					//ログイン / ログアウト状態によってメニューの表示文言を変更する
					this.SetLoginLogoutCaption();

					//ポップアップの展開状態
					this.IsClosePopup = !value;
				}
			}
		}

		/// <summary>
		/// ポップアップの展開状態を取得または設定する
		/// </summary>
		private bool isClosePopup;

		public bool IsClosePopup
		{
			get
			{
				return this.isClosePopup;
			}
			set
			{
				if (this.isClosePopup != value)
				{
					this.isClosePopup = value;
					this.OnPropertyChanged("IsClosePopup");
				}
			}
		}

		/// <summary>
		/// リボンメニューにフォーカスがあるかどうかを取得または設定する
		/// </summary>
		private bool isMenuFocused;

		public bool IsMenuFocused
		{
			get
			{
				return this.isMenuFocused;
			}
			set
			{
				if (this.isMenuFocused != value)
				{
					this.isMenuFocused = value;
					this.OnPropertyChanged("IsMenuFocused");
				}
			}
		}

		private bool isHelpFocused;

		public bool IsHelpFocused
		{
			get
			{
				return this.isHelpFocused;
			}
			set
			{
				if (this.isHelpFocused != value)
				{
					this.isHelpFocused = value;
					this.OnPropertyChanged("IsHelpFocused");
				}
			}
		}

		/// <summary>
		/// ログイン / ログアウトキャプションを取得する
		/// </summary>
		private string loginlogoutCaption;

		public string LoginLogoutCaption
		{
			get
			{
				return this.loginlogoutCaption;
			}
			set
			{
				if (this.loginlogoutCaption != value)
				{
					this.loginlogoutCaption = value;
					this.OnPropertyChanged("LoginLogoutCaption");
				}
			}
		}

		#endregion

		/// <summary>
		/// ログイン / ログアウトコマンドを実行する
		/// </summary>
		private void ExecLoginLogoutCommand()
		{
			//ログアウトする
			if (this.appModel.IsLoggedIn)
			{
				// Raised before the confirmation dialog and cleared again on both outcomes below.
				this.MainViewModel.IsShowSubDialog = true;

				var dialog = new LogoutCheckDialog()
				{
					Owner = System.Windows.Application.Current.MainWindow,
				};

				//ログアウトダイアログを表示
				var result = dialog.ShowDialog();
				// Only an explicit true from the dialog logs out; false or null takes the cancel
				// branch, which returns without the user info update and refresh at the end.
				if (result == true)
				{
					//ログアウト中は、メイン画面系のダイアログを表示しないようにする
					this.MainViewModel.IsShowSubDialog = false;

					//連携データのアップロード情報を送信する
					MessageReadSender.Singleton.ForceSend();
					// The drive session is logged out and both monitors are stopped before the
					// main session logout.
					new Obtato.CommonApp.CCProxy.Communication.DTYD.ObtatoDriveLogout().Execute();
					// folderMonitor 停止
					if (MainViewModel.OpenDataViewModel.YdUpMoniter != null)
					{
						MainViewModel.OpenDataViewModel.YdUpMoniter.Woker.CancelAsync();
					}
					if (MainViewModel.OpenDataViewModel.YdCasheMoniter != null)
					{
						MainViewModel.OpenDataViewModel.YdCasheMoniter.StopProcess();
					}

					//ログアウトする
					this.appModel.Logout();

					// Collapsing through IsExpand re-evaluates the caption after the logout and
					// reopens the closed-popup state.
					this.IsExpand = false;
				}
				else
				{
					this.MainViewModel.IsShowSubDialog = false;
					return;
				}
			}
			else
			{
				//ご要望メッセージがON ？
				if (this.IsSuggestMessageForConfig)
				{
					//ご意見・ご要望起動
					this.MainViewModel.HomeViewModel.InformationAreaViewModel.ShowSuggestCommand.Execute();
				}
				else
				{
					//ログインする
					var handler = new System.Windows.Interop.WindowInteropHelper(Application.Current.MainWindow).Handle;
					// The login dialog gets the main window as parent only when its handle is
					// non-zero and the host window is visible; otherwise a zero handle is passed.
					var Parenthandle = ((handler != IntPtr.Zero)
						&& this.MainViewModel.Host.WindowManager.Window.IsVisible) ? handler : IntPtr.Zero;

					// IsShowSubDialog is set and cleared only around a parented login, so an
					// unparented login leaves the flag untouched.
					if (Parenthandle != IntPtr.Zero)
					{
						this.MainViewModel.IsShowSubDialog = true;
					}
					var loginSuccess = new LoginWorkflow().Execute(Parenthandle);

					if (Parenthandle != IntPtr.Zero)
					{
						this.MainViewModel.IsShowSubDialog = false;
					}

					//ログインに成功 (ログインせずにログイン画面を閉じた場合は false となる)
					if (loginSuccess == false)
					{
						//ログインに失敗したため、ここで処理終了
						return;
					}

					//連携データのアップロード情報を送信する
					if (MainViewModel.OpenDataViewModel.YdUpMoniter != null)
					{
						// A worker that is already busy gets an immediate Execute; an idle one is
						// started with RunWorkerAsync.
						if (MainViewModel.OpenDataViewModel.YdUpMoniter.Woker.IsBusy)
						{
							MainViewModel.OpenDataViewModel.YdUpMoniter.Execute();
						}
						else
						{
							MainViewModel.OpenDataViewModel.YdUpMoniter.Woker.RunWorkerAsync();
						}
					}
					if (MainViewModel.OpenDataViewModel.YdCasheMoniter != null)
					{
						MainViewModel.OpenDataViewModel.YdCasheMoniter.Execute();
					}

					//更新状況送信確認タイマーの26時間タイマーをクリアする
					MainViewModel.Host.FeedbackUploadScheduler.ClearLastExecuteTime();
				}
			}

			// Reached after a confirmed logout, a successful login, or the suggestion command.
			MainViewModel.UpdateLoginUserInfo();

			this.MainViewModel.Host.NewArrival.Clear();

			// A full AsyncRefresh, unlike RefreshCommand, which runs AsyncRefreshDetect.
			this.ExecRefreshCommand();
		}

		private void ExecRefreshCommand()
		{
			this.MainViewModel.Refresher.AsyncRefresh(RefreshMode.Manual);
		}

		private void ExecRefreshDetectCommand()
		{
			this.MainViewModel.Refresher.AsyncRefreshDetect(RefreshMode.Manual);
		}

		/// <summary>
		/// ライセンス認証管理を呼び出すコマンドを実行する
		/// </summary>
		private void ExecLicenseManager()
		{
			try
			{
				//弥生製品で利用しているディレクトリを取得
				string startupPath = this.MainViewModel.CommonModuleData.YmStartupInfo.StartupPath;

				var startupInfo = new System.Diagnostics.ProcessStartInfo();
				startupInfo.WorkingDirectory = startupPath;
				startupInfo.FileName = Path.Combine(startupPath, "YmStartup.exe");
				// ExecProcess is inherited; the success and operation logs are written only when
				// it returns true, and an exception from it or from reading the startup path goes
				// to the catch below.
				if (this.ExecProcess(startupInfo))
				{
					var logMessage = new System.Text.StringBuilder();
					logMessage.Append("「弥生 ライセンス認証管理」を起動しました。");
					Logger.Instance.Info(new MaintenanceCode(61408, 0), logMessage.ToString(), null);
					int selectedProductCode;
					try
					{
						// Any exception while reading the selected tab, such as having no selected
						// item, falls back to the fixed code 9009.
						selectedProductCode = this.MainViewModel.ProductTabSelector.SelectedItem.Code;
					}
					catch
					{
						selectedProductCode = 9009;
					}
					OpeLogger.Instance.LaunchObtatoProduct(selectedProductCode, LaunchProductType.LicenseManager);
				}
			}
			catch (Exception e)
			{
				var logMessage = new System.Text.StringBuilder();
				logMessage.Append("「弥生 ライセンス認証管理」の起動に失敗しました。");
				// The failure is logged at Info level with detail code 2000 and the exception
				// attached; nothing is rethrown.
				Logger.Instance.Info(new MaintenanceCode(61408, 2000), logMessage.ToString(), e);
			}
		}

		/// <summary>
		/// ネットワーク設定を呼び出すコマンドを実行する
		/// </summary>
		private void ExecNetworkSetting()
		{
			try
			{
				//弥生製品で利用しているディレクトリを取得
				string startupPath = this.MainViewModel.CommonModuleData.YmStartupInfo.StartupPath;

				var startupInfo = new System.Diagnostics.ProcessStartInfo();
				startupInfo.WorkingDirectory = startupPath;
				// Same launch pattern as ExecLicenseManager, using detail code 1 on success and
				// 2001 on failure.
				startupInfo.FileName = Path.Combine(startupPath, "YmSetting.exe");

				if (this.ExecProcess(startupInfo))
				{
					var logMessage = new System.Text.StringBuilder();
					logMessage.Append("「弥生 ネットワーク設定」を起動しました。");
					Logger.Instance.Info(new MaintenanceCode(61408, 1), logMessage.ToString(), null);
					int selectedProductCode;
					try
					{
						selectedProductCode = this.MainViewModel.ProductTabSelector.SelectedItem.Code;
					}
					catch
					{
						selectedProductCode = 9009;
					}
					OpeLogger.Instance.LaunchObtatoProduct(selectedProductCode, LaunchProductType.NetworkSetting);
				}
			}
			catch (Exception e)
			{
				var logMessage = new System.Text.StringBuilder();
				logMessage.Append("「弥生 ネットワーク設定」の起動に失敗しました。");
				Logger.Instance.Info(new MaintenanceCode(61408, 2001), logMessage.ToString(), e);
			}
		}

		private void ExecPastProductOnlineUpdate()
		{
			// The dialog is bound to the same ProductTabData the menu uses and is owned by the
			// host window.
			var ldialog = new PastProductDialog();
			ldialog.DataContext = this.MainViewModel.ProductTabData;
			ldialog.Owner = this.MainViewModel.Host.WindowManager.Window;

			this.MainViewModel.IsShowSubDialog = true;
			ldialog.ShowDialog();
			this.MainViewModel.IsShowSubDialog = false;

			var selct = ldialog.selectedproduct;

			// The update runs only when the dialog returned true and a product was chosen;
			// otherwise nothing more happens.
			if (ldialog.DialogResult == true && selct != null)
			{
				OpeLogger18.Instance.WriteProductOperationLog("DMP000-060", selct);
				this.MainViewModel.ProductToolMenuViewModel.ExecOnlineUpdateCommand.Execute(selct);
			}
		}

		/// <summary>
		/// 契約情報画面を表示するイベント
		/// </summary>
		private void ContractInfoCommand_Execute()
		{
			// 固定URL。
			var url = this.MainViewModel.UrlManager.ContractInfoURL;
			// Logged-in users get the page through the authenticated viewer with the host window
			// handle; others get a plain web open that reports errors under the same maintenance
			// code and message.
			if (AppModel.Singleton.IsLoggedIn)
			{
				try
				{
					// 認証付きで表示
					this.MainViewModel.ShowWebWithAuth.Execute(this.MainViewModel.Host.WindowManager.WindowHandle, url, false);
				}
				catch (System.Exception e)
				{
					Logger.Instance.Error(new MaintenanceCode(61405, 2001), Obtato.MessageCenter.Client.Properties.Resources.L61405_2001, e);
				}
			}
			else
			{
				ShowWebUtility.ShowWeb(url, 61405, 2001, Obtato.MessageCenter.Client.Properties.Resources.L61405_2001);
			}
		}

		/// <summary>
		/// 設定ダイアログを表示する
		/// </summary>
		private void ShowConfigDialog()
		{
			//端末判定区分を見直す
			Obtato.MessageCenter.Common.XenAppMode.Reload();

			ConfigWindow win = new ConfigWindow();
			win.Owner = this.MainViewModel.Host.WindowManager.Window;
			this.MainViewModel.IsShowSubDialog = true;
			OpeLogger.Instance.ViewConfigDialog();
			win.ShowDialog();
			// The settings file is saved after the dialog closes only when XenAppMode, reloaded
			// just before the dialog, is not in effect; a save failure is logged and not rethrown.
			if (!Obtato.MessageCenter.Common.XenAppMode.IsEffective)
			{
				try
				{
					ConfigFile.Instance.Save();
					Logger.Instance.Info(new MaintenanceCode(61406, 0), Properties.Resources.L61406_0, null);
				}
				catch (Exception ex1)
				{
					Logger.Instance.Error(new MaintenanceCode(61406, 2000), Properties.Resources.L61406_2000, ex1);
				}
			}
			// Cleared only after the save attempt has finished.
			this.MainViewModel.IsShowSubDialog = false;
			return;
		}

		/// <summary>
		/// 無償提供ガイダの初回表示を行う。
		/// </summary>
		/// <param name="isForce"></param>
		public void ShowStartupGuide(bool isForce = false)
		{
			// Runs when forced or when the guide was never recorded as shown; in both cases the
			// shown flag and the running assembly's version are written to the state file before
			// the guide flags switch.
			if (isForce || !StateFile.Instance.ShowGuide.IsShow)
			{
				// 初回のみなら、今後表示させない指定の値を保存しておく。
				StateFile.Instance.ShowGuide.IsShow = true;
				StateFile.Instance.ShowGuide.ShowVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

				// 初回表示させる。
				this.MainViewModel.IsShowGuide1 = false;
				// Leaves guide 2 visible and guide 1 hidden, the same state ViewHelp3 produces.
				this.MainViewModel.IsShowGuide2 = true;
			}
		}

		/// <summary>
		/// はじめにお読みくださいイベント
		/// </summary>
		private void ViewHelp1()
		{
			//受付番号： 77905
			//操作ログ対象：操作ID[DMP000-020]
			OpeLogger18.Instance.WriteOperationLog("DMP000-020", null);

			// Shows guide 1 and hides guide 2, the opposite of ViewHelp3.
			this.MainViewModel.IsShowGuide1 = true;
			this.MainViewModel.IsShowGuide2 = false;
		}

		/// <summary>
		/// バージョン情報（カレント）イベント
		/// </summary>
		private void ViewHelp2()
		{
			// Hides both guides; ViewHelp4 reuses this after writing its operation log.
			this.MainViewModel.IsShowGuide1 = false;
			this.MainViewModel.IsShowGuide2 = false;
		}

		/// <summary>
		/// バージョン情報（各ビュー）
		/// </summary>
		private void ViewHelp3()
		{
			this.MainViewModel.IsShowGuide1 = false;
			this.MainViewModel.IsShowGuide2 = true;

			// ガイダンス情報の保存処理: 各ビューから１度も表示している場合は、起動時の表示を行わないようにする保存
			StateFile.Instance.ShowGuide.IsShow = true;
			// Recording the shown flag here makes a later non-forced ShowStartupGuide skip its
			// display.
			StateFile.Instance.ShowGuide.ShowVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}

		/// <summary>
		/// 無償提供ガイダンス(×客向けはじめにお読みくださいイベント)
		/// </summary>
		private void ViewHelp4()
		{
			/// 受付番号： 77905
			/// 操作ログ対象：操作ID[DMP020-010]
			OpeLogger18.Instance.WriteOperationLog("DMP020-010", null);

			// Hides both guides through ViewHelp2.
			this.ViewHelp2();
		}

		/// <summary>
		/// 操作ガイダンス機能
		/// </summary>
		private void ViewHelp5()
		{
			/// 受付番号： 77905
			/// 操作ログ対象：操作ID[DMP020-020]
			OpeLogger18.Instance.WriteOperationLog("DMP020-020", null);

			// Same guide state as ViewHelp1, logged under a different operation ID.
			this.MainViewModel.IsShowGuide1 = true;
			this.MainViewModel.IsShowGuide2 = false;
		}

        #endregion
    }

    /// <summary>
    /// Adds nothing to ViewModelBase except a parameterless constructor;
    /// DialogSaveSelectWindowViewModel derives from it.
    /// </summary>
    public class SelfClosableViewModelBase : ViewModelBase
    {
        public SelfClosableViewModelBase()
            : base()
        {
        }
    }

}
