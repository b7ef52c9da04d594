/*
 * Tracks whether a network connection is available and tells subscribers when that changes. The
 * singleton reads the current availability when first created. After that it updates IsOnline from
 * NetworkChange.NetworkAvailabilityChanged and raises IsOnlineChanged through the application's UI
 * dispatcher. ObtatoMessageModel.Refresh reads IsOnline to skip server calls while offline.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows;

namespace Obtato.MessageCenter.Client.Model
{
    /// <summary>
    /// オンライン状態を監視し、オンライン状態の際に通知するクラスを提供します。
    /// </summary>
    internal sealed class OnlineStatusWatcher
    {

        /// <summary>
        /// オンラインの状態かどうかを取得します。
        /// </summary>
        private bool isOnline;
        public bool IsOnline
        {
            get
            {
                // The lock makes the flag written by the network event handler visible to readers
                // on other threads.
                lock (networkStateLock)
                {
                    return this.isOnline;
                }
            }

            private set
            {
                lock (networkStateLock)
                {
                    this.isOnline = value;
                }
            }
        }

        /// <summary>
        /// オンライン状態が変化した時に発生します。
        /// </summary>
        public event EventHandler<IsOnlineChangedEventArgs> IsOnlineChanged;

        /// <summary>
        /// オンライン状態を判断する際のロック
        /// </summary>
        private object networkStateLock = new object();

        /// <summary>
        /// <see cref="OnlineStatusWatcher"/>型の唯一のインスタンスを取得します。
        /// </summary>
        private static OnlineStatusWatcher instance;
        public static OnlineStatusWatcher Instance
        {
            get
            {
                // Created lazily on the first access, which also subscribes to network changes.
                if (OnlineStatusWatcher.instance == null)
                    OnlineStatusWatcher.instance = new OnlineStatusWatcher();

                return OnlineStatusWatcher.instance;
            }
        }

        /// <summary>
        /// <see cref="OnlineStatusWatcher"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        private OnlineStatusWatcher()
        {
            // GetIsNetworkAvailable only reports that some network interface is up, not that the
            // message server can be reached.
            this.IsOnline = NetworkInterface.GetIsNetworkAvailable();
            NetworkChange.NetworkAvailabilityChanged += this.NetworkAvailabilityChanged;
        }


        private void NetworkAvailabilityChanged(
            object sender,
            NetworkAvailabilityEventArgs e)
        {
            // The flag is updated before subscribers are called, so a handler that reads IsOnline
            // sees the new value.
            this.IsOnline = e.IsAvailable;
            // Dispatcher.Invoke runs the handlers on the UI thread and blocks this thread until
            // they finish. It needs Application.Current to be set.
            System.Action<bool> call = new System.Action<bool>(this.OnIsOnlineChanged);
            //アプリケーションの現在のスレッドUI: Application.Current.Dispatcher
            Application.Current.Dispatcher.Invoke(call, e.IsAvailable);
        }


        private void OnIsOnlineChanged(bool isOnline)
        {
            if (this.IsOnlineChanged != null)
            {
                this.IsOnlineChanged(this, new IsOnlineChangedEventArgs(isOnline));
            }
        }

    }
}
