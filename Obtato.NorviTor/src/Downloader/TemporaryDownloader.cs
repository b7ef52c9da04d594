/*
 * Wraps one WebClient so that each download lands in a fresh temporary file and reaches its output
 * path only after success. Failure and cancellation delete the temp file instead. Progress and
 * completion from the WebClient are re-raised as this object's own events. Completion is raised
 * only after the file has been moved or deleted, so a handler can read OutputFilePath. Dispose
 * raises Disposed, which MultiDownloader's factory uses to drop the instance from its active list.
 */
using System;
using System.Net;
using System.ComponentModel;
using System.IO;

namespace Obtato.NorviTor.Downloader
{
	/// <summary>
	/// 一時ファイルにダウンロードするダウンローダです
	/// ダウンロードが成功すれば一時ファイルを本来の出力ファイルパスに変更
	/// ダウンロードが失敗すれば一時ファイルを消去する
	/// </summary>
	public class TemporaryDownloader : IDisposable
	{
		private WebClient client;
		private static YmUtil.Logger logger = new YmUtil.Logger();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TemporaryDownloader()
		{
			client = new WebClient();
            client.DownloadProgressChanged += WebClient_DownloadProgressChanged;
			client.DownloadFileCompleted += WebClient_DownloadFileCompleted;
		}
        /// <summary>
        /// 一時ファイルパス
        /// </summary>
		public String TempFilePath { get; private set; }
        /// <summary>
        /// 出力ファイルパス
        /// </summary>
		public String OutputFilePath { get; private set; }

		public event DownloadProgressChangedEventHandler DownloadProgressChanged;
		public event AsyncCompletedEventHandler DownloadFileCompleted;
		public event EventHandler Disposed;

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
		{
			Dispose(true);
		}

        /// <summary>
        /// ダウンロードを非同期で開始します
        /// </summary>
        /// <param name="address">ダウンロード先のURi</param>
        /// <param name="fileName">ダウンロード先のパス</param>
        public void DownloadFileAsync(Uri address, string fileName)
		{
			DownloadFileAsync(address, fileName, null);
		}

        /// <summary>
        /// ダウンロードを非同期で開始します
        /// </summary>
        /// <param name="address">ダウンロード先のURi</param>
        /// <param name="fileName">ダウンロード先のパス</param>
        /// <param name="userToken">ユーザー定義用のイベントトークン</param>
        public void DownloadFileAsync(Uri address, string fileName, object userToken)
		{
			// A call made while the client is busy is ignored: no new paths are set and no event
			// is raised for it.
			if (client.IsBusy == false)
			{
				// DL時の一時ファイル設定
				TempFilePath = GetUnusedTempFileName();
				OutputFilePath = fileName;

				client.Proxy = IxroTo.BizLogic.Proxy.ProxyConfig.GetProxy(address.Scheme == "https", false);
				client.DownloadFileAsync(address, TempFilePath, userToken);
			}
		}

        /// <summary>
        /// 操作の取り消し
        /// </summary>
		public void CancelAsync()
		{
			client.CancelAsync();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				client.Dispose();
			}
			// Disposed is raised even when disposing is false.
			OnDisposed(EventArgs.Empty);
		}

		protected virtual void OnDownloadProgressChanged(DownloadProgressChangedEventArgs e)
		{
			if (DownloadProgressChanged != null)
			{
				DownloadProgressChanged(this, e);
			}
		}

		protected virtual void OnDownloadFileCompleted(AsyncCompletedEventArgs e)
		{
			if (DownloadFileCompleted != null)
			{
				DownloadFileCompleted(this, e);
			}
		}

		protected virtual void OnDisposed(EventArgs e)
		{
			if (Disposed != null)
			{
				Disposed(this, e);
			}
		}

		private void WebClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
		{
			OnDownloadProgressChanged(e);
		}

		private void WebClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
		{
			try
			{
				if (!e.Cancelled && e.Error == null)
				{
					CommitDownloadedFile();
				}
				else
				{
					// On error or cancellation the partial temp file is removed; File.Delete does
					// not throw when the file is absent.
					File.Delete(TempFilePath);
				}
				OnDownloadFileCompleted(e);
			}
			catch (Exception ex)
			{
				// A failure while moving or deleting is reported to listeners as an error
				// completion with Cancelled false, replacing the WebClient's result.
				e = new AsyncCompletedEventArgs(ex, false, null);
				OnDownloadFileCompleted(e);
			}
		}

        //ダウンロード完了したら実行
        private void CommitDownloadedFile()
		{
            // If the temp file is missing, nothing is moved and no error is raised, so completion
            // still reports success.
            if (File.Exists(TempFilePath))
            {
                if (File.Exists(OutputFilePath))
                {
                    // An existing output file is removed first, because File.Move throws when the
                    // destination exists.
                    File.Delete(OutputFilePath);
                }
                File.Move(TempFilePath, OutputFilePath);
                // A failure to set permissions is only logged; the download still counts as
                // successful.
                try
                {
                    YmUtil.Toolkit.FileAuthorizer.SetAuthorization(OutputFilePath);
                }
                catch (Exception ex)
                {
                    // 権限付与に失敗
                    String fileName = Path.GetFileName(OutputFilePath);
                    String msg = string.Format("{0} に権限を設定できませんでした。", fileName);
                    logger.Error(new IxroTo.Log.MaintenanceCode(20401), msg, ex);
                }
            }
        }

        /// <summary>
        /// 一時ファイルのパスを作る
        /// </summary>
        /// <returns>一時ファイルのパスを返す</returns>
        private static String GetUnusedTempFileName()
		{
			String dir = Path.GetTempPath();
			String path;
			do
			{
				// Random names are retried until no file or directory with that name exists in the
				// temp folder.
				path = Path.Combine(dir, Path.GetRandomFileName());
			} while (File.Exists(path) || Directory.Exists(path));
			return path;
		}
	}
}
