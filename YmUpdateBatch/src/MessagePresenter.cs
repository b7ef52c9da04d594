/*
 * Shows the batch's dialogs: a shared failure message for download or install, and a restart
 * request after an MS update program needs a reboot. Each method shows its dialog owned by the
 * given window when one is passed, and unowned otherwise.
 */
using System.Windows;

using System.Linq;
using System.Text;

using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.OnlineUpdate;
using Obtato.YmUtil;
using Obtato.IxroTo.Controls;
using Obtato.NorviTor.UpdateFireworks;
using Obtato.IxroTo.Protect;
using static Obtato.NorviTor.UpdateListServiceRef.UpdateListRes_V2_0;
using Obtato.NorviTor.Services.Update;
using Obtato.YmUpdateBatch.Properties;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// アプリケーションからのメッセージの表示を担当します。
	/// </summary>
	internal static class MessagePresenter
	{
		/// <summary>
		/// ダウンロードに失敗した旨のメッセージを表示します。
		/// </summary>
		/// <param name="owner">指定したウィンドウを所有者としてメッセージを表示</param>
		public static void ShowDownloadFailedMessage(Window owner = null)
		{
			// The task word fills the first line; for example, this call produces the first line
			// ダウンロードを中止します。 followed by the retry advice.
			ShowFailedMessage(owner, "ダウンロード");
		}

		/// <summary>
		/// インストールに失敗した旨のメッセージを表示します。
		/// </summary>
		/// <param name="owner">指定したウィンドウを所有者としてメッセージを表示</param>
		public static void ShowInstallFailedMessage(Window owner = null)
		{
			ShowFailedMessage(owner, "インストール");
		}

		/// <summary>
		/// MS KB のインストールに成功したが OS 再起動の要求をされた旨のメッセージを表示します。
		/// </summary>
		/// <param name="owner">指定したウィンドウを所有者としてメッセージを表示</param>
		public static void ShowRequiredRebootForMSKBMessage(Window owner = null)
		{
			StringBuilder builder = new StringBuilder();
			builder.AppendLine("Microsoft 社が提供する更新プログラムを反映するために、開いているプログラムを閉じて、今すぐ Windows を再起動してください。");
			builder.AppendLine();
			builder.Append("複数の更新プログラムを指定された場合は、Windows の再起動後にサクラ製品を起動して［サクラオンラインアップデート］をやり直してください。");

			// Uses the standard MessageBox with an information icon, while the failure messages go
			// through CCMessageBox.
			if (owner != null)
				MessageBox.Show(owner, builder.ToString(), Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
			else
				MessageBox.Show(builder.ToString(), Resources.AppCaption, MessageBoxButton.OK, MessageBoxImage.Information);
		}

		/// <summary>
		/// 指定した処理に失敗した旨のメッセージを表示します。
		/// </summary>
		/// <param name="owner">指定したウィンドウを所有者としてメッセージを表示</param>
		/// <param name="task"></param>
		private static void ShowFailedMessage(Window owner, string task)
		{
			StringBuilder builder = new StringBuilder();
			// The two advice sentences follow the task line on a single line, with no line break
			// between them.
			builder.AppendFormat("{0}を中止します。", task);
			builder.AppendLine();
			builder.Append("しばらく時間をおいてからオンラインアップデートを行ってください。");
			builder.Append("再度同じエラーが出た場合は、カスタマーセンターにご連絡ください。");

			// The icon depends on the owner: Error when a window is given, Warning when none is.
			if (owner != null)
				CCMessageBox.Show(builder.ToString(), Resources.AppCaption, MessageBoxImage.Error, owner);
			else
				CCMessageBox.Show(builder.ToString(), Resources.AppCaption, MessageBoxImage.Warning);
		}
	}
}
