/*
 * Opens a URL through the shell, subject to ProcessStartLimitter, and logs any failure under the
 * caller's maintenance codes and message.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using Obtato.MessageCenter.Client.Log;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// お知らせ用のブラウザ表示クラス
	/// </summary>
	public static class ShowWebUtility
	{
		/// <summary>
		/// お知らせ用のブラウザを表示します。
		/// </summary>
		/// <param name="url">URI</param>
		/// <param name="errMaincode">エラーの大分類</param>
		/// <param name="errSubCode">サブコード</param>
		/// <param name="errString">エラー内容</param>
		public static void ShowWeb(string url, int errMaincode, int errSubCode, string errString)
		{
			try {
				// ブラウザで開く
				var uri = new Uri(url);
				var psi = new ProcessStartInfo(uri.AbsoluteUri);

				// プロセス起動回数のチェック
				if (!ProcessStartLimitter.Instance.CanStartProcess(psi)) {
					// When the limiter refuses, the method returns silently without logging.
					return;
				}

				using (Process.Start(psi)) { }
			} catch (Exception err) {
				// Covers a malformed url, which new Uri rejects by throwing, as well as a failed
				// process start.
				Logger.Instance.Error(new MaintenanceCode(errMaincode, errSubCode), errString, err);
			}
		}
	}
}
