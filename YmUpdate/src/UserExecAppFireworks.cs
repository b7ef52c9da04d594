/*
 * Runs the user-triggered update start-up. A product mutex blocks a second instance; then a modal
 * GetListProgress window runs five steps in order through AsyncFireworksRunner: license check, its
 * follow-up, self-update check, its follow-up, and update list. When the runner completes,
 * Continue unlocks and closes the progress window. It then reports an error, tries to install a
 * self-update, stops on an expired agreement term, or starts OnlineUpdateFireworks. Stopping is
 * signalled by throwing AbortException, which FireworksRunnerCompleted turns into an application
 * shutdown, and the two nested steps mark the context aborted for Continue to act on.
 */
using System;
using System.Text;
using System.Windows;
using System.IO;

using Obtato.IxroTo;
using Obtato.IxroTo.Controls;
using Obtato.IxroTo.Log;
using Obtato.IxroTo.BizLogic.Activation;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.NorviTor;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.NorviTor.Services;
using Obtato.YmUpdate.Properties;

namespace Obtato.YmUpdate
{
	/// <summary>
	/// ユーザー操作実行起動処理クラス
	/// </summary>
	internal class UserExecAppFireworks : AppFireworks
	{
		/// <summary>
		/// 進捗画面オブジェクト
		/// </summary>
		private GetListProgress progress;

		#region Constructors

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="args">コマンドライン引数</param>
		internal UserExecAppFireworks(string[] args)
			: base(args)
		{
		}

		#endregion

		#region Public and Protected Methods

		/// <summary>
		/// 起動処理の実行
		/// </summary>
		protected override void Run()
		{
			// プロダクト名はYmUpdateを指定 (ピアソフトはYmUpdateExecutor)
			string productName = "YmUpdate";
			// If Lock fails, the else branch shows a warning and shuts the application down.
			mutex = new ProductMutex(productName, Product);

			// 多重起動防止チェック
			if (mutex.Lock())
			{
				// ユーザー操作実行モードの起動処理パラメータを生成
				FireworkContext context = new FireworkContext(
					FireworkMode.UserExecute,
					ClientInfo.Instance,
					Product);
				
				// 起動処理を組み合わせて実行
				AsyncFireworksRunner runner = new AsyncFireworksRunner();
				// Completed is hooked before the window is shown, since the window starts the
				// runner on its first Loaded.
				runner.Completed += this.FireworksRunnerCompleted;
				// The cast turns AsyncExecute into a Delegate that GetListProgress calls through
				// DynamicInvoke with the context and the step array; array order is step order.
				GetListProgress progress = new GetListProgress(
					(Action<FireworkContext, FireworksBase[]>)runner.AsyncExecute,
					context,
					new FireworksBase[] 
					{
						new LicenseCheckFireworks(),
						new PostLicenseCheckFireworks(),
						new SelfUpdateFireworks(),
						new PostSelfUpdateFireworks(),
						new UpdateListFireworks(),
					});
				// Kept in the field so that Continue can unlock and close it; ShowDialog blocks
				// until then.
				this.progress = progress;
				progress.ShowDialog();
			}
			else
			{
				log.Error(new MaintenanceCode(30003), "多重起動しています。");
				MessageBox.Show(Resources.M311, Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				Application.Current.Shutdown();
			}
		}

		/// <summary>
		/// オフラインの場合の起動処理の実行
		/// </summary>
		protected override void RunForOffline()
		{
			StringBuilder message = new StringBuilder();
			message.AppendLine("オンラインアップデートを実行できません。");
			message.AppendLine();
			message.AppendLine("サーバーへ接続できませんでした。");
			message.AppendLine();
			message.AppendLine("次の操作を試してください。");
			message.AppendLine("・インターネットへの接続を確認してください。");
			message.Append("・しばらく時間をおいてからオンラインアップデートを行ってください。");

			MessageBox.Show(message.ToString(),
						Resources.AppCaption,
						MessageBoxButton.OK,
						MessageBoxImage.Error);

			base.RunForOffline();
		}

		/// <summary>
		/// 起動エラー時のエラーメッセージボックスの出力
		/// </summary>
		/// <param name="owner"></param>
		/// <param name="ex">発生したエラー</param>
		protected static void ShowErrorMessageBox(Window owner, Exception ex)
		{
			StringBuilder sb = new StringBuilder();

			// The message names the missing file's folder, e.g. a FileName of data\sub\a.db gives
			// data\sub.
			if (ex is FileNotFoundException)
			{
				string dirPath = Path.GetDirectoryName(((FileNotFoundException)ex).FileName);
				
				// 正しいデータパスを指定するようエラーメッセージを表示
				string errorMessage = string.Format(IxroTo.Properties.Resources.M022, dirPath);

				MessageBox.Show(owner, errorMessage,
					Resources.AppCaption,
					MessageBoxButton.OK,
					MessageBoxImage.Error);
			}
			else if (ex is SVResInvalidSystemDateException)
			{
				sb.AppendLine("お使いのコンピューターのシステム日付が正しいか確認してください。");
				sb.AppendLine();
				sb.Append("修正後、再度同じエラーが出た場合は、カスタマーセンターにご連絡ください。");

				CCMessageBox.Show(sb.ToString(), Resources.AppCaption, MessageBoxImage.Error, owner);
			}
			else if (ex is SVResInvalidInstNumException)
			{
				sb.Append(NorviTor.Properties.Resources.MSG_INVALID_REGISTRATION_NUMBER);

				MessageBox.Show(owner, sb.ToString(),
					Resources.AppCaption,
					MessageBoxButton.OK,
					MessageBoxImage.Error);
			}
			else if (ex is ServiceConnectionFailedException)
			{
				// A timeout inside the connection failure adds the hint to lengthen the timeout
				// setting.
				if (ex.InnerException is TimeoutException)
				{
					sb.AppendLine("オンラインアップデートを実行できません。");
					sb.AppendLine();
					sb.AppendLine("サーバーへの接続中、設定されたタイムアウト時間を超過したため、処理を中止しました。");
					sb.AppendLine();
					sb.AppendLine("次の操作を試してください。");
					sb.AppendLine("・インターネットへの接続を確認してください。");
					sb.AppendLine("・しばらく時間をおいてからオンラインアップデートを行ってください。");
					sb.Append("・オプションメニューの各種設定画面より、タイムアウト時間の設定を長くしてください。");
				}
				else
				{
					sb.AppendLine("オンラインアップデートを実行できません。");
					sb.AppendLine();
					sb.AppendLine("サーバーへ接続できませんでした。");
					sb.AppendLine();
					sb.AppendLine("次の操作を試してください。");
					sb.AppendLine("・インターネットへの接続を確認してください。");
					sb.Append("・しばらく時間をおいてからオンラインアップデートを行ってください。");
				}

				MessageBox.Show(owner, sb.ToString(),
					Resources.AppCaption,
					MessageBoxButton.OK,
					MessageBoxImage.Error);
			}
			else
			{
				// Other SV response exceptions skip the fatal log but still get the default box.
				if(!(ex is SVResponseExceptionBase))
					log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", ex);

				ShowDefaultErrorMessageBox(owner, ex);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// 起動処理の終了時の処理
		/// </summary>
		private void FireworksRunnerCompleted(object sender, FireworkContext context)
		{
			// Continue returns normally only after OnlineUpdateFireworks.Fire. Stopping comes back
			// as AbortException and shuts down quietly, while any other exception is logged,
			// shown, and also ends in shutdown. The sender is disposed only when Continue returns
			// normally.
			try
			{
				// 起動処理の実行が正常または異常終了かチェック
				Continue(context);

				// リソース破棄
				if (sender is IDisposable)
				{
					(sender as IDisposable).Dispose();
				}
			}
			catch (AbortException)
			{
				Application.Current.Shutdown();
			}
			catch (Exception e)
			{
				log.Fatal(new MaintenanceCode(20200, 3), "エラーが発生しました。", e);
				ShowDefaultErrorMessageBox(null, e);
				Application.Current.Shutdown();
			}
		}

		/// <summary>
		/// 起動処理の実行が正常または異常終了かチェック
		/// </summary>
		/// <param name="context"></param>
		private void Continue(FireworkContext context)
		{
			// ロックを解除してから進捗ウィンドウを閉じる
			progress.UnlockClose();

			// エラーが発生した場合
			if (context.HasError)
			{
				// The progress window is the message owner, so the error is shown before that
				// window closes.
				ShowErrorMessageBox(progress, context.Error);
				progress.Close();
				throw new AbortException();
			}
			// 中断する場合
			else if (context.IsAborted)
			{
				progress.Close();

				if (context.HasSelfUpdateResult())
				{
					// 自己アップデートのインストールを試みる
					try
					{
						// Saved with false here, whereas PostSelfUpdateFireworks saved it with
						// true on finding the self-update.
						context.SaveGetUpdateListTimestamp(false);
						// Only the first listed module is installed. An install failure shows the
						// default error box and still aborts.
						SelfUpdateInstaller.Install(new SelfUpdateModuleInfo(context.SelfUpdateList.Modules[0]), context);
					}
					catch
					{
						ShowDefaultErrorMessageBox(null, null);
					}
				}

				throw new AbortException();
			}

			// On the normal path the timestamp is saved before the expiry check, so it is saved
			// even if the term has expired.
			context.SaveGetUpdateListTimestamp(false);
			progress.Close();

			// 試用版ライセンスで試用期間が切れた場合
			if (context.Product.GetAgreementTermInfo().Status == AgreementTermStatus.Expired)
			{
				log.Error(new MaintenanceCode(20111), "ライセンス契約期間外です。");
				MessageBox.Show(string.Format(Obtato.IxroTo.Properties.Resources.M014_2, "オンラインアップデート"), Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Exclamation);
				throw new AbortException();
			}

			// オンラインアップデート処理の実行
			new OnlineUpdateFireworks(context).Fire();
		}

		#endregion

		#region PostLicenseCheckFireworks

		/// <summary>
		/// ライセンスチェック処理後処理
		/// </summary>
		private class PostLicenseCheckFireworks : FireworksBase
		{
			#region Public and Protected Methods

			/// <summary>
			/// 起動処理の実行
			/// </summary>
			/// <param name="context">起動処理の実行コンテキスト</param>
			public override void Fire(FireworkContext context)
			{
				// With no check result, only the activation check below runs.
				if (context.CheckResult != null)
				{
					// The check timestamp is saved only when the check did not ask to stop.
					if (!context.CheckResult.IsAbort)
						context.SaveCheckLicenseTimestamp();

					if (context.CheckResult.HasMessage)
					{
						// ライセンスチェックの情報を表示
						MessageBoxImage img = MessageBoxImage.None;
						// Levels not listed leave the icon as None.
						switch (context.CheckResult.Level)
						{
							case MessageBoxLevel.Information: img = MessageBoxImage.Information; break;
							case MessageBoxLevel.Warning: img = MessageBoxImage.Warning; break;
							case MessageBoxLevel.Error: img = MessageBoxImage.Error; break;
						}
						// Dispatcher.Invoke runs the box on the UI thread and waits until it
						// closes.
						Application.Current.Dispatcher.Invoke(new Action(delegate
						{
							MessageBox.Show(context.CheckResult.Message,
											Resources.LicenseCheckAppCaption,
											MessageBoxButton.OK,
											img);
						}));
					}

					// ライセンスチェック処理で中断の指示があれば、中断
					if (context.CheckResult.IsAbort)
						context.Abort();
				}

				// 製品のアクティベートが完了していなければ、中断
				if (context.Product.GetActivateStatus() == ActivateStatus.NotYet)
				{
					// An unactivated product aborts the context even when the license check
					// passed.
					Application.Current.Dispatcher.Invoke(new Action(delegate
					{
						MessageBox.Show(IxroTo.Properties.Resources.M328,
										Resources.LicenseCheckAppCaption,
										MessageBoxButton.OK,
										MessageBoxImage.Information);
					}));
					context.Abort();
				}
			}

			#endregion
		}

		#endregion

		#region PostSelfUpdateFireworks

		/// <summary>
		/// When a self-update was found, saves the update-list timestamp with true and aborts, so
		/// Continue takes its IsAborted branch and tries the install.
		/// </summary>
		private class PostSelfUpdateFireworks : FireworksBase
		{
			#region Public and Protected Methods

			/// <summary>
			/// 起動処理の実行
			/// </summary>
			/// <param name="context">起動処理の実行コンテキスト</param>
			public override void Fire(FireworkContext context)
			{
				if (context.HasSelfUpdateResult())
				{
					context.SaveGetUpdateListTimestamp(true);
					log.Info(new MaintenanceCode(20108), "自己アップデートが必要です。");
					context.Abort();
				}
			}

			#endregion
		}

		#endregion
	}
}
