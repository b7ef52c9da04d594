using Microsoft.Practices.Composite.Presentation.Commands;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Main
{
    /// <summary>
    /// 開閉通知メソッド
    /// </summary>
    public delegate void NotifyETaxKakidashiEventHandler(object sender, NotifyETaxEventArgs e);
    /// <summary>
    /// Same signature as the write-start handler. The view sets IsFailed and the reason on the args
    /// when the request is refused.
    /// </summary>
    public delegate void NotifyETaxModuleStartEventHandler(object sender, NotifyETaxEventArgs e);

    /// <summary>
    /// Carries the log type and ID that are posted to the host window.
    /// </summary>
    public delegate void NotifyOperationLogEventHandler(object sender, NotifyOperationLogEventArg e);


    /// <summary>
    /// Presenter for the main shell window; it owns the commands and data updates.
    /// </summary>
    public interface IShellPresenter
    {
        IShellView View { get; set; }

        /// <summary>
        /// 閉じるコマンド
        /// </summary>
        DelegateCommand<string> CloseCommand { get; }

        /// <summary>
        /// 表示切替コマンド
        /// </summary>
        DelegateCommand<string> ChangeViewCommand { get; }

        /// <summary>
        /// ズームボタンコマンド
        /// </summary>
        DelegateCommand<string> ZoomCommand { get; }

        /// <summary>
        /// 基本設定を開くコマンド
        /// </summary>
        DelegateCommand<string> ShowKihonSetteiDialogCommand { get; }

        /// <summary>
        /// お知らせの表示/非表示を制御（全項目表示）
        /// </summary>
        DelegateCommand<string> ToggleNotifyMessage { get; }

        /// <summary>
        /// お知らせの表示/非表示を制御（正しくない項目表示）
        /// </summary>
        DelegateCommand<string> ToggleErrorMessage { get; }

        /// <summary>
        /// お知らせの表示/非表示を制御（内容確認項目表示）
        /// </summary>
        DelegateCommand<string> ToggleWarningMessage { get; }

        /// <summary>
        /// お知らせの表示/非表示を制御（入力済項目表示）
        /// </summary>
        DelegateCommand<string> ToggleInfoMessage { get; }

        /// <summary>
        /// ヘルプ呼び出し
        /// </summary>
        DelegateCommand<string> RequestHelpCommand { get; }

        /// <summary>
        /// 表示切替えコマンド(サイドビューの開閉)
        /// </summary>
        DelegateCommand<string> SideViewCommand { get; }

        /// <summary>
        /// ズームボタンコマンド(相対ズーム)
        /// </summary>
        DelegateCommand<string> RelativeZoomCommand { get; }

        /// <summary>
        /// ズームボタンコマンド(高さ自動)
        /// </summary>
        DelegateCommand<string> FitHeightCommand { get; }

        /// <summary>
        /// ズームボタンコマンド(幅自動)
        /// </summary>
        DelegateCommand<string> FitWidthCommand { get; }

        /// <summary>
        /// ボートを隠すコマンド(を表/裏に回す)
        /// </summary>
        DelegateCommand<string> CloseBoardCommand { get; }

        /// <summary>
        /// ナビビューへの切り替え
        /// </summary>
        DelegateCommand<string> ChangeNaviStateCommand { get; }

        /// <summary>
        /// ガイドを表示するコマンド
        /// </summary>
        DelegateCommand<string> ShowGuideCommand { get; }

        /// <summary>
        /// Command that starts the e-Tax functions.
        /// </summary>
        DelegateCommand<string> EtaxCommand { get; }

        /// <summary>
        /// プロパティ表示領域を初期化する
        /// </summary>
        void InitMainViews(Grid main);

        /// <summary>
        /// メインビューの表示を切り替える
        /// </summary>
        /// <param name="name">切り替えるビュー名</param>
        /// <param name="reason">切り替えの理由</param>
        void SetFrontView(string name , MainViewChangedReason reason);

        /// <summary>
        /// マスタを最新内容に保存する
        /// </summary>
        void SaveData();

        /// <summary>
        /// お知らせの表示/非表示を切替える
        /// </summary>
        /// <param name="level"></param>
        void ToggleMessage(お知らせ項目.Level level);

        /// <summary>
        /// ヘルプを呼び出す
        /// </summary>
        void RequestHelp();

        /// <summary>
        /// サイドビューの表示/非表示を切替える
        /// </summary>
        void ToggleSideViewVisibility();

        /// <summary>
        /// Updates the displayed data.
        /// </summary>
        void UpdateData();

        /// <summary>
        /// コマンドの実行可否を更新する
        /// </summary>
        void UpdateCommands();

        /// <summary>
        /// Updates the data even when it is already current.
        /// </summary>
        void ForceUpdateData();

        /// <summary>
        /// メインビューが印刷プレビューか
        /// </summary>
        /// <returns>印刷系なら真</returns>
        bool IsPrintView();

        /// <summary>
        /// Switches the navigation view to the named view.
        /// </summary>
        void SetNaviView(string name);

        /// <summary>
        /// シェルの再読み込みを通知する
        /// </summary>
        void Reload();
        /// <summary>
        /// Publishes the closing of the detail view.
        /// </summary>
        void PublishShosaiClose();

        /// <summary>
        /// e-Tax機能呼出しに先立ち、モーダルWindowが開かれていないかチェックを行う
        /// </summary>
        /// <returns></returns>
        bool PreETaxFunctionCheck();

        /// <summary>
        /// Clears the cached personal ID numbers.
        /// </summary>
        void SetMyNumberClear();

        /// <summary>
        /// Returns to the previously shown view.
        /// </summary>
        void ReturnPreviousView(string non);
    }
}
