using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace Obtato.YmUpdateBatch.Mvvm
{
	/// <summary>
	/// 進捗ウィンドウを閉じる要求です。
	/// </summary>
	class CloseWindowMessage { }

	/// <summary>
	/// 起動中の製品の終了を促す再試行ウィンドウの表示要求です。受信側が結果を設定します。
	/// </summary>
	class RetryWindowMessage
	{
		/// <summary>再試行して続行できるとき true。</summary>
		public bool? Result { get; set; }
	}

	/// <summary>
	/// 起動中の製品の一覧を知らせます。
	/// </summary>
	class ProcessRunningMessage
	{
		public ProcessRunningMessage(string runningProcessList)
		{
			RunningProcessList = runningProcessList;
		}

		public string RunningProcessList { get; private set; }
	}

	/// <summary>
	/// ビューモデルからビューへメッセージを送ります。
	/// </summary>
	class Messenger
	{
		class ActionInfo
		{
			/// <summary>受信するメッセージタイプを取得または設定します。</summary>
			public Type Type { get; set; }

			/// <summary>送信元を取得または設定します。</summary>
			public INotifyPropertyChanged Sender { get; set; }

			/// <summary>実行するメソッドを取得または設定します。</summary>
			public Delegate Action { get; set; }
		}

		private static Messenger instance = new Messenger();

		private List<ActionInfo> list = new List<ActionInfo>();

		/// <summary>
		/// Messengerのインスタンスを取得します。
		/// </summary>
		public static Messenger Default { get { return instance; } }

		/// <summary>
		/// 送信されたメッセージを受信する先を登録します。送信元は受信先の DataContext です。
		/// </summary>
		public void Register<TMessage>(FrameworkElement recipient, Action<TMessage> action)
		{
			this.list.Add(new ActionInfo
			{
				Type = typeof(TMessage),
				Sender = recipient.DataContext as INotifyPropertyChanged,
				Action = action
			});
		}

		/// <summary>
		/// 指定した送信元から指定したメッセージを送信します。
		/// </summary>
		public void Send<TMessage>(INotifyPropertyChanged sender, TMessage message)
		{
			foreach (var action in this.list.Where(o => o.Sender == sender && o.Type == message.GetType()).Select(o => o.Action as Action<TMessage>).ToList())
			{
				action(message);
			}
		}
	}
}
