/*
 * Tracks whether a network is available and tells listeners when that changes. The singleton seeds
 * its flag from NetworkInterface when built, then updates it from NetworkChange events under a
 * lock. It raises IsOnlineChanged on the WPF application's dispatcher thread.
 * ObtatoMessageModel.Refresh reads IsOnline to skip the server call while offline.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// オンライン状態の監視オブジェクト
    /// </summary>
    internal sealed class OnlineStatusWatcher
    {
        /// <summary>
        /// オンラインフラグ
        /// </summary>
        private bool isOnline = false;

        /// <summary>
        /// 本クラスシングルトンへの参照
        /// </summary>
        private static OnlineStatusWatcher instance;

        /// <summary>
        /// ネットワーク状態のロックオブジェクト
        /// </summary>
        private object networkStateLock = new object();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private OnlineStatusWatcher()
        {
            // GetIsNetworkAvailable reflects the state of local interfaces only, not whether a
            // particular server can be reached.
            this.IsOnline = NetworkInterface.GetIsNetworkAvailable();

            // The handler is attached in the constructor, so listening starts on the first read of
            // Instance.
            NetworkChange.NetworkAvailabilityChanged += this.NetworkAvailabilityChanged;
        }
        #region パブリックプロパティ

        /// <summary>
        /// オンライン状態
        /// </summary>
        public bool IsOnline 
        {
            get
            {
                // NetworkAvailabilityChanged is raised on a worker thread while readers may run on
                // the UI thread, so both accessors take the same lock.
                lock (networkStateLock)
                {
                    return this.isOnline;
                }
            }
            private set
            {
                lock (this.networkStateLock)
                {
                    this.isOnline = value;
                }
            }
        }

        /// <summary>
        /// このクラスのシングルトンへの参照
        /// </summary>
        public static OnlineStatusWatcher Instance
        {
            get
            {
                if (instance == null) { instance = new OnlineStatusWatcher(); }
                
                return instance;
            }
        }
        #endregion

        #region パブリックイベント

        /// <summary>
        /// オンライン状態イベント
        /// </summary>
        public event EventHandler<IsOnlineChangedEventArgs> IsOnlineChanged;
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// ネットワーク変更イベント
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">ネットワーク情報付きイベント</param>
        private void NetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            // The flag is updated on the event's thread before notifying, so IsOnline is already
            // current when handlers run.
            this.IsOnline = e.IsAvailable;

            Action<bool> notify = this.OnIsOnlineChanged;

            // Dispatcher.Invoke is synchronous: the network-event thread waits until the
            // IsOnlineChanged handlers finish on the UI thread. This step needs
            // Application.Current to be set.
            Application.Current.Dispatcher.Invoke(notify, e.IsAvailable);
        }

        /// <summary>
        /// オンライン状態変更を通知する
        /// </summary>
        /// <param name="isOnline">オンライン状態</param>
        private void OnIsOnlineChanged(bool isOnline)
        {
            // Nothing is raised when no handler is attached.
            if (this.IsOnlineChanged != null)
            {
                this.IsOnlineChanged(this, new IsOnlineChangedEventArgs(isOnline));
            }
        }
        #endregion
    }
}
