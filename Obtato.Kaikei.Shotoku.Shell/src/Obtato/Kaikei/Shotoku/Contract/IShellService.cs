using System;
using System.ServiceModel;
using Obtato.Kaikei.Logger;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.Contract
{
    /// <summary>
    /// シェルの状態
    /// </summary>
    public enum ShellState
    {
        /// <summary>
        /// BeforeShellBootImpl always reports Booting.
        /// </summary>
        Booting,            // 起動中
        Hide,               // 非表示
        Show,               // 表示
        Exiting,            // 終了中
    }

    /// <summary>
    /// シェルサービス
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
        CallbackContract = typeof(IShellServiceCallback))]
    public interface IShellService
    {
        /// <summary>
        /// シェルにタックバンド系ウィンドウ操作用のハンドルをセット(同時に初期化を開始)
        /// </summary>
        /// <param name="hwndParent">タックバンドシェルのウィンドウハンドル</param>
        [OperationContract(IsInitiating = true)]
        void SetParent(IntPtr hwndParent);

        /// <summary>
        /// メインシェルを表示する
        /// </summary>
        [OperationContract]
        void ShowOrActivate(BOOT_MODULE bootModule);
        /// <summary>
        /// 自身を終了可能か
        /// </summary>
        /// <param name="supressQuery">終了確認を表示するか</param>
        /// <returns>真で終了可能</returns>
        [OperationContract]
        bool CanClose(bool supressQuery);

        /// <summary>
        /// メインシェルを即座に終了する
        /// </summary>
        [OperationContract(IsTerminating=true)]
        void ForceClose();

        /// <summary>
        /// 状態の取得
        /// </summary>
        [OperationContract]
        ShellState GetState();

        /// <summary>
        /// マスタの再読み込みと生成オブジェクトを最新にする
        /// </summary>
        [OperationContract]
        void Reload();

        /// <summary>
        /// マスタの再読み込みと生成オブジェクトの最新化を実行中か
        /// </summary>
        [OperationContract]
        bool IsReloading();

        /// <summary>
        /// Reports whether the initial preload has finished. Before boot this stays false until
        /// TakeOver completes.
        /// </summary>
        [OperationContract]
        bool IsPreLoadCompleted();

        /// <summary>
        /// メインシェルの有効/無効を設定する
        /// </summary>
        [OperationContract]
        void SetShellEnabled(bool isEnabled);
    }

    /// <summary>
    /// Callbacks sent from the shell to the host. All of them are one-way, so the shell never waits
    /// for a reply.
    /// </summary>
    public interface IShellServiceCallback
    {
        /// <summary>
        /// シェルが閉じられた場合の通知
        /// </summary>
        [OperationContract(IsOneWay=true)]
        void OnClosed();

        /// <summary>
        /// シェルの初回起動時の通知
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnShow(IntPtr hwnd);

        /// <summary>
        /// Asks the host to open the depreciation detail screen. The shell brings the host window
        /// to the front before calling this.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnNotifyGenkaShokyakuListScreen();
    }


}
