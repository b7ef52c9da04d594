using System.Windows;
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.Main
{
    /// <summary>
    /// e-Tax機能呼出しの失敗理由
    /// </summary>
    public enum ETaxFailureReason
    {
        /// <summary>
        /// None means the call went ahead. ModalDialogIsOpen is set when a modal dialog is open on
        /// the host window.
        /// </summary>
        None,
        ModalDialogIsOpen,
    }

    /// <summary>
    /// シェルView
    /// </summary>
    public interface IShellView
    {
        /// <summary>
        /// エントリポイントからシェルの表示を要求された場合
        /// </summary>
        void ShowView();

        /// <summary>
        /// 親ウィドウからシェルの閉じるを要求された場合
        /// </summary>
        void CloseView();

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="presenter"></param>
        void Initialize(IShellPresenter presenter);

        /// <summary>
        /// ShellService subscribes to this window's Closed event to notify the host.
        /// </summary>
        Window Window { get; }

        /// <summary>
        /// 表示画面を変更する
        /// </summary>
        /// <param name="view">切り替えるビュー</param>
        /// <returns>表示変更成功時に真を返す</returns>
        bool SetFrontView(BOOT_MODULE view);

        /// <summary>
        /// シェルをズームする
        /// </summary>
        /// <param name="rate">スケール値</param>
        void SetZoomRate(double rate);

        /// <summary>
        /// シェルをズームする
        /// </summary>
        /// <param name="value">相対拡大率</param>
        void AddZoomRate(double value);

        /// <summary>
        /// 画面サイズからズームをする
        /// </summary>
        void AdjustZoomRate();  
        
        /// <summary>
        /// お知らせを表示する
        /// </summary>
        /// <param name="level"></param>
        void ShowMessage(お知らせ項目.Level level);

        /// <summary>
        /// お知らせを表示するの無効にする
        /// </summary>
        void DisableMessage();

        /// <summary>
        /// お知らせを表示するの再有効化
        /// </summary>
        void EnableMessage();

        /// <summary>
        /// お知らせを描画する
        /// </summary>
        /// <param name="messages">お知らせ一覧</param>
        /// <param name="state">表示状態</param>
        void MakeOshiraseBox(Dictionary<お知らせメッセージID, お知らせ項目> messages,ShowInfoState state);

        /// <summary>
        /// 現在のお知らせが最新の内容か
        /// </summary>
        /// <returns>最新なら真</returns>
        bool IsEnableMessage();

        /// <summary>
        /// 優先表示を行う
        /// </summary>
        void ShowPrioritizedMessage();

        /// <summary>
        /// シェルにプリンタの有効性チェックを呼び出させる	
        /// </summary>           
        /// <param name="selectView"></param>        
        /// <param name="breakTidy"></param>
        /// <returns>false:停止</returns>
        bool ShowPrintErrorMessage(BOOT_MODULE selectView, ref Action breakTidy, Obtato.Kaikei.Shotoku.青色申告特別控除エラー aoiroError);

        /// <summary>
        /// シェルにe-Taxの有効性チェックを呼び出させる
        /// </summary>
        /// <param name="printView"></param>   
        /// <param name="breakTidy"></param>
        /// <returns>false:停止</returns>
        bool ShowETaxErrorMessage(BOOT_MODULE printView, ref Action breakTidy, Obtato.Kaikei.Shotoku.青色申告特別控除エラー aoiroError);

        /// <summary>
        /// シェルにプリンタの確認を呼び出させる
        /// </summary>
        /// <returns>false:停止</returns>
        bool CheckPrinter();

        /// <summary>
        /// お知らせが開いているかを取得する
        /// </summary>
        /// <returns></returns>
        bool IsOpenMessage();

        /// <summary>
        /// Opens the details for the given element.
        /// </summary>
        void ShosaiOpen(System.Windows.IInputElement element);

        void CloseShosaiMessage();

        /// <summary>
        /// Called by the close flow. Returns false to cancel the close.
        /// </summary>
        bool CanClose(bool supressQuery);
        void ForceClose();

        bool IsOpenedBoard();
        void Reload();

        event EventHandler ShowOwner;

        /// <summary>
        /// Raised when the depreciation detail screen is requested. The shell forwards it to the
        /// host.
        /// </summary>
        event EventHandler NotifyGenkaShokyakuListScreen;
        void OnNotifyGenkaShokyakuListScreen();
        /// <summary>
        /// リロード中
        /// </summary>
        bool IsReloading { get; }

        /// <summary>
        /// ナビビューを表示中かどうか
        /// </summary>
        bool UseNavi { get; set; }

        /// <summary>
        /// e-Tax入力開始ダイアログを開く
        /// 挙動は、外部からの通知によるものです。
        /// </summary>
        void FireETaxKakidash();

        /// <summary>
        /// The handler may set IsFailed on the args to report a refused request.
        /// </summary>
        event NotifyETaxKakidashiEventHandler NotifyETaxKakidashiDialog;
        void OnNotifyETaxKakidashiDialog();

        /// <summary>
        /// e-TaxMConE起動ダイアログを開く
        /// 挙動は、外部からの通知によるものです。
        /// </summary>
        void FireETaxModuleStart();

        event NotifyETaxModuleStartEventHandler NotifyETaxModuleStartDialog;
        void OnNotifyETaxModuleStartDialog();

        /// <summary>
        /// Enables or disables the shell. This can be replayed after a reload.
        /// </summary>
        void SetShellEnabled(bool isEnabled);

        /// <summary>
        /// 操作ログ書き込みを通知する
        /// </summary>
        event NotifyOperationLogEventHandler NotifyOperationLog;

        /// <summary>
        /// マイナンバー削除を行う
        /// </summary>
        void SetMyNumberClear();

        /// <summary>
        /// Raised when the guide is requested.
        /// </summary>
        void OnNotifyShowGuide();

        void ShowGuide(bool isForce);

        /// <summary>
        /// Brings keyboard focus to the shell window.
        /// </summary>
        void FocusSelf();
    }

    /// <summary>
    /// Window placement and options saved between sessions.
    /// </summary>
    public interface ISerializableShellConfig
    {
        System.Windows.WindowState WindowState { get; set; }
        double Top { get; set; }
        double Left { get; set; }
        double Width { get; set; }
        double Height { get; set; }
        bool UseNavi { get; set; }
        System.Windows.WindowStartupLocation WindowStartupLocation { get; set; }

        /// <summary>
        /// Whether the guide is shown on startup.
        /// </summary>
        bool ShowGuideOnBoot { get; set; }
 }


}
