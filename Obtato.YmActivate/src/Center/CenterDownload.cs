using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using Obtato.IxroTo.BizLogic.Client;
using Obtato.IxroTo.BizLogic.NetworkSettingDialog;
using Obtato.IxroTo.BizLogic.ProductApp;
using Obtato.IxroTo.BizLogic.Proxy;
using Obtato.IxroTo.Log;
using Obtato.YmUtil;

namespace Obtato.YmActivate.Center
{
    /// <summary>センター情報取得の結果です。</summary>
    public enum CenterDownloadStatus
    {
        /// <summary>まだ実行していない (または実行中)</summary>
        NotExecuted,
        /// <summary>取得できた</summary>
        Completed,
        /// <summary>取り消された</summary>
        Canceled,
        /// <summary>オフラインの設定のため取得しなかった</summary>
        Offline,
        /// <summary>お客様番号がないため取得できなかった</summary>
        NoCustomerNumber,
        /// <summary>ファイルが大きすぎるため取得をやめた (URL は GetLastErrorUrl で分かる)</summary>
        FileToLarge,
        /// <summary>通信などのエラーで取得できなかった</summary>
        Error,
    }

    /// <summary>取得スレッドの状態です。</summary>
    public enum ThreadStatus
    {
        THREAD_NOTSTARTED,
        THREAD_EXECUTEING,
        THREAD_FINISHED,
    }

    public class CenterDownloadStatusEventArgs : EventArgs
    {
        public CenterDownloadStatusEventArgs(CenterDownloadStatus status)
        {
            this.Status = status;
        }

        public CenterDownloadStatus Status { get; private set; }
    }

    /// <summary>
    /// センターから最新 FAQ と最新トピックスを取得して、指定のファイルに保存します。取得先はネットワーク設定の
    /// CenterFaqUrl と CenterInfoUrl で、お客様番号 (customer) と製品 ID (product) を付けて要求します。
    /// 取得は別スレッドで行い、終わると <see cref="DownloadStatusChanged"/> で結果を知らせます。
    /// </summary>
    public sealed class CenterDownload : IDisposable
    {
        /// <summary>1 ファイルの大きさの上限 (バイト)</summary>
        public const long MaxFileSize = 10 * 1024 * 1024;

        private static readonly Logger logger = new Logger();

        private readonly ProductInfo productInfo;
        private Thread thread;
        private volatile bool isCancel;
        private string lastErrorUrl;

        public CenterDownload(ProductInfo productInfo)
        {
            this.productInfo = productInfo;
        }

        /// <summary>お客様番号が決まったとき、その番号で呼び出されます。</summary>
        public event EventHandler<CustomerNumberEventArgs> CustomerNumberFixed;

        /// <summary>取得が終わったとき、結果で呼び出されます。</summary>
        public event EventHandler<CenterDownloadStatusEventArgs> DownloadStatusChanged;

        /// <summary>最新 FAQ の保存先 (null なら取得しない)</summary>
        public string FaqFilePath { get; set; }

        /// <summary>最新トピックスの保存先 (null なら取得しない)</summary>
        public string InfoFilePath { get; set; }

        /// <summary>お客様番号を自動で決めるかどうか (未登録なら NonRegisterCustomerNo を使う)</summary>
        public bool IsNeedRefreshCustomerNo { get; set; }

        /// <summary>お客様番号が未登録のときに使う番号</summary>
        public string NonRegisterCustomerNo { get; set; }

        /// <summary>通信のタイムアウト (秒)</summary>
        public int TimeoutSec { get; set; }

        /// <summary>取得を別スレッドで始めます。</summary>
        public void Download()
        {
            this.isCancel = false;
            this.lastErrorUrl = null;
            this.thread = new Thread(this.Work) { IsBackground = true };
            this.thread.Start();
        }

        /// <summary>指定した時間まで取得の終わりを待ち、スレッドの状態を返します。</summary>
        public ThreadStatus GetStatus(int millisecondsTimeout)
        {
            if (this.thread == null)
            {
                return ThreadStatus.THREAD_NOTSTARTED;
            }
            return this.thread.Join(millisecondsTimeout) ? ThreadStatus.THREAD_FINISHED : ThreadStatus.THREAD_EXECUTEING;
        }

        /// <summary>取得を取り消します。実行中のファイルの取得が終わった時点で止まります。</summary>
        public void SetCancel()
        {
            this.isCancel = true;
        }

        /// <summary>大きすぎて取得をやめたファイルの URL を返します。</summary>
        public string GetLastErrorUrl()
        {
            return this.lastErrorUrl;
        }

        public void Dispose()
        {
            SetCancel();
            GetStatus(1000);
        }

        private void Work()
        {
            CenterDownloadStatus status;
            try
            {
                status = this.Run();
            }
            catch (Exception ex)
            {
                logger.Error(new MaintenanceCode(19202), "センター情報を取得できませんでした。", ex);
                status = CenterDownloadStatus.Error;
            }
            var handler = this.DownloadStatusChanged;
            if (handler != null)
            {
                handler(this, new CenterDownloadStatusEventArgs(status));
            }
        }

        private CenterDownloadStatus Run()
        {
            if (ClientInfo.Instance.NetworkSettings.IsOnline == false)
            {
                return CenterDownloadStatus.Offline;
            }
            string customerNumber = this.GetCustomerNumber();
            if (customerNumber == null)
            {
                return CenterDownloadStatus.NoCustomerNumber;
            }
            if (this.IsNeedRefreshCustomerNo && this.CustomerNumberFixed != null)
            {
                this.CustomerNumberFixed(this, new CustomerNumberEventArgs(customerNumber));
            }

            var files = new[]
            {
                Tuple.Create(NetworkSettingRegistry.GetString("CenterFaqUrl"), this.FaqFilePath),
                Tuple.Create(NetworkSettingRegistry.GetString("CenterInfoUrl"), this.InfoFilePath),
            };
            foreach (var file in files)
            {
                if (this.isCancel)
                {
                    return CenterDownloadStatus.Canceled;
                }
                if (string.IsNullOrEmpty(file.Item1) || string.IsNullOrEmpty(file.Item2))
                {
                    continue;
                }
                string url = string.Format(CultureInfo.InvariantCulture, "{0}{1}customer={2}&product={3}",
                    file.Item1, file.Item1.Contains("?") ? "&" : "?", Uri.EscapeDataString(customerNumber),
                    this.productInfo.GetCurrentGradeDefInfo().ProductID);
                if (!this.Fetch(url, file.Item2))
                {
                    this.lastErrorUrl = url;
                    return CenterDownloadStatus.FileToLarge;
                }
            }
            return this.isCancel ? CenterDownloadStatus.Canceled : CenterDownloadStatus.Completed;
        }

        /// <summary>
        /// 登録済みのお客様番号、なければ (自動で決めるとき) 代わりの番号を返します。どちらもなければ null です。
        /// </summary>
        private string GetCustomerNumber()
        {
            var account = this.productInfo.AccountInfo;
            if (account != null && account.Number.HasValue && account.Number.Value != 0)
            {
                return account.Number.Value.ToString(CultureInfo.InvariantCulture);
            }
            if (this.IsNeedRefreshCustomerNo && !string.IsNullOrEmpty(this.NonRegisterCustomerNo) && this.NonRegisterCustomerNo != "0")
            {
                return this.NonRegisterCustomerNo;
            }
            return null;
        }

        /// <summary>URL の内容を一時ファイルに受けてから保存先に置きます。上限を超えたら保存せずに false を返します。</summary>
        private bool Fetch(string url, string path)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Timeout = request.ReadWriteTimeout = Math.Max(1, this.TimeoutSec) * 1000;
            request.Proxy = ProxyConfig.GetProxy(url.StartsWith("https", StringComparison.OrdinalIgnoreCase), false);
            string temp = path + ".download";
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    if (response.ContentLength > MaxFileSize)
                    {
                        return false;
                    }
                    using (var input = response.GetResponseStream())
                    using (var output = File.Create(temp))
                    {
                        var buffer = new byte[81920];
                        long total = 0;
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            total += read;
                            if (total > MaxFileSize)
                            {
                                return false;
                            }
                            output.Write(buffer, 0, read);
                        }
                    }
                }
                File.Copy(temp, path, true);
                return true;
            }
            finally
            {
                File.Delete(temp);
            }
        }

        /// <summary>決まったお客様番号を知らせるイベントのデータです。</summary>
        public class CustomerNumberEventArgs : EventArgs
        {
            public CustomerNumberEventArgs(string customerNumber)
            {
                this.CustomerNumber = customerNumber;
            }

            public string CustomerNumber { get; private set; }
        }
    }
}
