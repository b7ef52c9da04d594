using System;
using System.Management;
using System.Threading;

namespace Obtato.MessageCenter.Client
{
	/// <summary>
	/// レジストリツリーの変更を監視するクラスです。
	/// </summary>
	class RegTreeWatcher : IDisposable
	{
		/// <summary>
		/// WMI機能の管理パス
		/// </summary>
		private const String ManagementPath = @"root\default";

		/// <summary>
		/// WMI機能の管理スコープ
		/// </summary>
		private ManagementScope scope;

		/// <summary>
		/// WMI機能のイベントウォッチャ
		/// </summary>
		private ManagementEventWatcher watcher;

		/// <summary>
		/// ロックオブジェクト
		/// </summary>
		private Object lockObject = new Object();

		/// <summary>
		/// イベント実行制御フラグ
		/// </summary>
		private bool isInvokeEvent = true;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public RegTreeWatcher()
		{
			// WMI機能に接続する
			scope = new ManagementScope(ManagementPath);
			// The scope must be connected before Start builds the watcher. A failed connection
			// throws out of the constructor.
			if (!scope.IsConnected) {
				scope.Connect();
			}
		}

		#region プロパティ

		/// <summary>
		/// 監視するハイブ名を取得します。
		/// </summary>
		public String Hive { get; private set; }

		/// <summary>
		/// 監視するルートパスを取得します。
		/// </summary>
		public String RootPath { get; private set; }

		/// <summary>
		/// 監視中かどうかを取得します。
		/// </summary>
		public bool IsActive { get; private set; }

		#endregion

		#region イベント

		/// <summary>
		/// レジストリツリーの変更通知イベントです。
		/// </summary>
		public event EventHandler RegistryTreeChanged;

		#endregion

		#region メソッド

		#region 公開インスタンスメソッド

		/// <summary>
		/// レジストリツリーの監視を開始します。
		/// </summary>
		/// <param name="hive">監視するハイブ名</param>
		/// <param name="rootPath">監視するルートパス</param>
		public void Start(String hive, String rootPath)
		{
			// 各パラメタを保持
			Hive = hive;
			RootPath = rootPath;

			// クエリを作成
			var sb = new System.Text.StringBuilder();
			sb.Append("SELECT * FROM RegistryTreeChangeEvent WHERE ");
			// Single quotes are backslash-escaped so that a hive or path containing a quote stays
			// inside the WQL string literal.
			sb.AppendFormat("Hive='{0}' AND ", EscapeWql(Hive));
			sb.AppendFormat("RootPath='{0}'", EscapeWql(RootPath));
			var query = new WqlEventQuery(sb.ToString());

			// イベントウォッチャを準備してイベントを設定
			watcher = new ManagementEventWatcher(scope, query);
			watcher.EventArrived += new EventArrivedEventHandler(Watcher_EventArrived);

			// 監視を開始
			try {
				watcher.Start();
				IsActive = true;
			} catch {
				IsActive = false;
			}
		}

		/// <summary>
		/// レジストリツリーの監視を停止します。
		/// </summary>
		public void Stop()
		{
			// watcher.Stop is only called when Start succeeded. Dispose of the watcher runs in
			// both cases, and repeated calls do nothing once watcher is null.
			if (IsActive) {
				watcher.Stop();
				IsActive = false;
			}
			if (watcher != null) {
				watcher.Dispose();
				watcher = null;
			}
		}

		#endregion

		#region Dispose メソッド

		/// <summary>
		/// オブジェクトを開放します。
		/// </summary>
		public void Dispose()
		{
			Stop();
		}

		#endregion

		/// <summary>
		/// WQL文字列リテラル用に単一引用符をエスケープします。
		/// </summary>
		/// <param name="value">対象文字列</param>
		/// <returns>エスケープ後の文字列</returns>
		private static String EscapeWql(String value)
		{
			return value == null ? null : value.Replace("'", "\\'");
		}

		#endregion

		#region イベントハンドラ

		/// <summary>
		/// イベントウォッチャの変更通知イベントハンドラです。
		/// </summary>
		/// <param name="sender">イベントソース</param>
		/// <param name="e">イベント情報</param>
		private void Watcher_EventArrived(object sender, EventArrivedEventArgs e)
		{
			// While one delivery is pending or running, further arrivals are dropped, not queued.
			// One notification covers a burst of registry changes.
			if (RegistryTreeChanged != null) {
				// イベント実行中なら何もしない。
				// WMIイベントが大量に発生した際に、
				// イベントが散乱するのを防止している
				lock (lockObject) {
					// The test and clear happen under the lock, so only one of several concurrent
					// arrivals starts a delivery.
					if (isInvokeEvent) {
						isInvokeEvent = false;
					} else {
						return;
					}
				}

				// イベントを非同期実行する
				new Action<EventArgs>(InvokeEvent).BeginInvoke(
						e, new AsyncCallback(InvokeEventCallback), null);
			}
		}

		/// <summary>
		/// イベントを実行するメソッドです。
		/// </summary>
		/// <param name="e">イベント情報</param>
		private void InvokeEvent(EventArgs e)
		{
			// レジストリへの書き込みを待つ
			Thread.Sleep(10000);

			// イベントを実行する
			var handler = RegistryTreeChanged;
			if (handler != null) {
				handler(this, e);
			}
		}

		/// <summary>
		/// 非同期イベント実行のコールバックメソッドです。
		/// </summary>
		/// <param name="ar">非同期操作の状態</param>
		private void InvokeEventCallback(IAsyncResult ar)
		{
			// 非同期処理と後処理にまたがる状態情報デリゲートを取得
			var asyncResult = ar as System.Runtime.Remoting.Messaging.AsyncResult;
			var invokeEvent = asyncResult.AsyncDelegate as Action<EventArgs>;

			// 非同期操作の終了
			try {
				invokeEvent.EndInvoke(ar);
			} catch (Exception) {
			}

			// 非同期操作を終了させるのでイベント実行制御フラグを戻す
			lock (lockObject) {
				// The flag is re-enabled only after the 10 second wait and the handler have
				// finished. Changes made during that time are covered by the same notification.
				isInvokeEvent = true;
			}
		}

		#endregion
	}
}
