using System;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Contract
{
	/// <summary>
	/// フレームウィンドウとシェルプロセスとの通信を行うためのインターフェイスです。
	/// 本インターフェイスを実装したクラスは <see cref="CallbackAttribute"/> に設定する必要があります。
	/// </summary>
	[ServiceContract(SessionMode = SessionMode.Required, CallbackContract = typeof(IShellServiceCallback))]
	public interface IShellService
	{
		/// <summary>
		/// シェルのオーナーとなるウィンドウのハンドルを設定する。
		/// 設定した <see cref="IntPtr"/> に対しモーダルでダイアログを表示する。
		/// </summary>
		/// <param name="hwndParent">親ウィンドウとなる外部ウインドウの <see cref="System.IntPtr"/> です。</param>
		[OperationContract(IsInitiating = true)]
		void SetParent(IntPtr hwndParent);

		/// <summary>
		/// フレーム ウィンドウを外部ウィンドウの上に表示します。
		/// </summary>
		/// <param name="bootModule">表示する画面の <see cref="BOOT_MODULE"/> 列挙子です。</param>
		[OperationContract]
		void ShowOrActivate(BOOT_MODULE bootModule);

		/// <summary>
		/// フレーム ウィンドウが閉じることのできる状態にある場合は true、それ以外の場合は false。
		/// </summary>
		/// <param name="supressQuery">確認のダイアログボックスを表示しません。</param>
		[OperationContract]
		bool CanClose(bool supressQuery);

		/// <summary>
		/// フレーム ウィンドウを強制的に終了します。
		/// </summary>
		[OperationContract(IsTerminating = true)]
		void ForceClose();

		/// <summary>
		/// フレームウィンドウの現在の状態を取得します。
		/// </summary>
		[OperationContract]
		ShellState GetState();

		/// <summary>
		/// ロードが完了した時に呼び出される。
		/// </summary>
		[OperationContract]
		void Reload();

		/// <summary>
		/// リロード中かどうかを取得する。
		/// </summary>
		/// <returns>
		/// リロード中なら True、それ以外なら False。
		/// </returns>
		[OperationContract]
		bool IsReloading();

		/// <summary>
		/// Reports whether the shell's preload has finished.
		/// </summary>
		[OperationContract]
		bool IsPreLoadCompleted();

		/// <summary>
		/// Enables or disables the shell's UI.
		/// </summary>
		[OperationContract]
		void SetShellEnabled(bool isEnabled);
	}

	/// <summary>
	/// All callbacks are one-way, so the shell does not wait for the client to handle them.
	/// </summary>
	public interface IShellServiceCallback
	{
		/// <summary>
		/// <see cref="IShotokuEvents.Closed"/> をサービス先のクライアントに通知する。
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void OnClosed();

		/// <summary>
		/// <see cref="IShotokuEvents.Show"/> をサービス先のクライアントに通知する。
		/// </summary>
		/// <param name="hwnd">主ウィンドウのハンドル。</param>
		[OperationContract(IsOneWay = true)]
		void OnShow(IntPtr hwnd);

		/// <summary>
		/// <see cref="IShotokuEvents.NotifyGenkaShokyakuListScreen"/> をサービス先のクライアントに通知する。
		/// </summary>
		[OperationContract(IsOneWay = true)]
		void OnNotifyGenkaShokyakuListScreen();
	}

	public enum ShellState
	{
		/// <summary>
		/// Zero value, so an uninitialised ShellState reads as Booting.
		/// </summary>
		Booting = 0,
		/// <summary>
		/// フレームウィンドウは非表示の状態。
		/// </summary>
		Hide = 1,
		/// <summary>
		/// フレームウィンドウは表示されている状態。
		/// </summary>
		Show = 2,
		/// <summary>
		/// フレームウィンドウは終了処理をやっている状態。
		/// </summary>
		Exiting = 3
	}
}
