/*
 * Routes messages from a view model to views: Register records a handler together with the view's
 * current DataContext as its sender, and Send synchronously runs each handler whose sender and
 * message type match. One shared instance, reached through Default, holds all registrations, and
 * none is ever removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Obtato.YmUpdate.Mvvm
{
    class HideWindowMessage { }

    class Messenger
    {
        class ActionInfo
        {
            /// <summary>受信するメッセージタイプを取得または設定します。</summary>
            public Type Type { get; set; }

            /// <summary>送信元を取得または設定します。</summary>
            public INotifyPropertyChanged Sender { get; set; }

            /// <summary>実行するメソッド(void Action&lt;TMessage&gt;(TMessage message))を取得または設定します。</summary>
            public Delegate Action { get; set; }
        }

        private static Messenger instance = new Messenger();

        private List<ActionInfo> list = new List<ActionInfo>();

        /// <summary>
        /// Messengerのインスタンスを取得します。
        /// </summary>
        public static Messenger Default { get { return instance; } }

        /// <summary>
        /// 送信されたメッセージを受信する先を登録します。
        /// </summary>
        /// <typeparam name="TMessage">受信するメッセージタイプ。</typeparam>
        /// <param name="recipient">受信先のフレームワーク要素。送信元は、送信先のコントロールのDataContextとして扱います。</param>
        /// <param name="action">実行するメソッド。</param>
        public void Register<TMessage>(FrameworkElement recipient, Action<TMessage> action)
        {
            // The DataContext is read only here; if it does not implement INotifyPropertyChanged,
            // null is stored as the sender.
            this.list.Add(new ActionInfo { 
                Type = typeof(TMessage), 
                Sender = recipient.DataContext as INotifyPropertyChanged, 
                Action = action 
            });
        }

        /// <summary>
        /// 指定した送信元から指定したメッセージを送信します。
        /// </summary>
        /// <typeparam name="TMessage">送信するメッセージタイプ。</typeparam>
        /// <param name="sender">送信元。同じ送信元で登録された送信先にメッセージを送信します。</param>
        /// <param name="message">送信するメッセージ。</param>
        public void Send<TMessage>(INotifyPropertyChanged sender, TMessage message)
        {
            // Matches by reference equality on the sender and by the exact runtime type of
            // message, so a derived message type skips base-type handlers; message must not be
            // null because GetType is called on it.
            foreach (var action in this.list.Where(o => o.Sender == sender && o.Type == message.GetType()).Select(o => o.Action as Action<TMessage>))
            {
                action(message);
            }
        }
    }
}
