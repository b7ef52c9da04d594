using System;
using System.Collections.Generic;

namespace Obtato.MessageCenter.Plugin
{
    /// <summary>
    /// マイポータルの画面に追加するページ (プラグイン)。ページを表示したときに、マイポータルの
    /// 共通情報 (ログイン状態とアクセストークン) を受け取るために Tracker を購読します。
    /// </summary>
    public interface IPlugin : IObserver<object>
    {
        /// <summary>プラグインの名前 (メニュー "Plugin1_Page" など)</summary>
        string PluginName { get; }

        /// <summary>サイドバーに出すタイトル</summary>
        string SideBarTitle { get; }

        /// <summary>表示するページ</summary>
        Uri Uri { get; }

        /// <summary>共通情報の通知元を購読します。</summary>
        void Subscribe(IObservable<object> provider);
    }

    /// <summary>
    /// プラグインに渡す共通情報
    /// </summary>
    public class PapCommonInfo
    {
        public PapCommonInfo(bool isLoggedIn, string accessToken)
        {
            this.IsLoggedIn = isLoggedIn;
            this.AccessToken = accessToken;
        }

        public bool IsLoggedIn { get; private set; }

        public string AccessToken { get; private set; }
    }
}

namespace Obtato.MessageCenter.Client.Plugin
{
    /// <summary>
    /// プラグインへの通知元。TrackExecute で渡した値を、購読しているプラグインすべてに送ります。
    /// </summary>
    public class Tracker<T> : IObservable<T>
    {
        private readonly List<IObserver<T>> observers = new List<IObserver<T>>();

        public IDisposable Subscribe(IObserver<T> observer)
        {
            lock (this.observers)
            {
                if (!this.observers.Contains(observer))
                {
                    this.observers.Add(observer);
                }
            }
            return new Unsubscriber(this, observer);
        }

        /// <summary>購読しているプラグインに値を送ります。</summary>
        public void TrackExecute(T value)
        {
            IObserver<T>[] targets;
            lock (this.observers)
            {
                targets = this.observers.ToArray();
            }
            foreach (var observer in targets)
            {
                observer.OnNext(value);
            }
        }

        /// <summary>通知を終えます。</summary>
        public void EndTransmission()
        {
            IObserver<T>[] targets;
            lock (this.observers)
            {
                targets = this.observers.ToArray();
                this.observers.Clear();
            }
            foreach (var observer in targets)
            {
                observer.OnCompleted();
            }
        }

        private sealed class Unsubscriber : IDisposable
        {
            private readonly Tracker<T> owner;
            private readonly IObserver<T> observer;

            public Unsubscriber(Tracker<T> owner, IObserver<T> observer)
            {
                this.owner = owner;
                this.observer = observer;
            }

            public void Dispose()
            {
                lock (this.owner.observers)
                {
                    this.owner.observers.Remove(this.observer);
                }
            }
        }
    }
}
