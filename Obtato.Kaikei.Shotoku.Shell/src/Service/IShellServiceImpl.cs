using System;
using System.Windows;
using Obtato.Kaikei.Logger;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;
using Obtato.Kaikei.Shotoku.Library.Utility.Print;
using System.ServiceModel;

namespace Obtato.Kaikei.Shotoku.Main.Service
{
    /// <summary>
    /// シェルサービスの実体
    /// </summary>
    interface IShellServiceImpl
    {
        /// <summary>
        /// 設定
        /// </summary>
        /// <param name="hwndParent"></param>
        void SetParent(IntPtr hwndParent);

        /// <summary>
        /// シェル起動
        /// </summary>
        /// <param name="ctx"></param>
        void ShowOrActivate(OperationContext ctx, BOOT_MODULE bootVisual);

        /// <summary>
        /// シェル終了可能識別
        /// </summary>
        /// <param name="supressQuery">終了確認ダイアログ表示フラグ</param>
        /// <returns></returns>
        bool CanClose(bool supressQuery);

        /// <summary>
        /// シェル終了
        /// </summary>
        void ForceClose();

        /// <summary>
        /// 状態取得
        /// </summary>
        ShellState State { get; }

        /// <summary>
        /// マスタの更新と最新化を促す
        /// </summary>
        void Reload();

        /// <summary>
        /// データの再作成中か
        /// </summary>
        /// <returns>データ更新中：true / データ返却中:false</returns>
        bool IsReloading();
        /// <summary>
        /// Reports whether the preload has finished. TakeOver sets this after SetPreLoadCompleted.
        /// </summary>
        bool IsPreLoadCompleted();

        /// <summary>
        /// 前処理から制御を奪う
        /// </summary>
        /// <param name="shellView"></param>
        /// <returns>後処理の実体</returns>
        IShellServiceImpl TakeOver(IShellView shellView);

        /// <summary>
        /// シェル本体のプリロードが完了した際に呼び出される
        /// </summary>
        void SetPreLoadCompleted();

        /// <summary>
        /// Enables or disables the shell.
        /// </summary>
        void SetShellEnabled(bool isEnable);

        /// <summary>
        /// マイナンバーを削除する
        /// </summary>
        void SetMyNumberClear();

        /// <summary>
        /// Window handle used as the owner for help. It is zero before boot.
        /// </summary>
        IntPtr GetWnd();
    }
}
