using System;
using System.Security.Permissions;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// e-Tax データのメモリ出力インタフェース
    /// </summary>
    public interface IEtaxMemoryOutput
    {
        /// <summary>
        /// アクセス権限エラー発生時のエラーログ出力先
        /// 該当ファイルが存在しない場合、ファイル作成を試みます
        /// </summary>
        string ErrorLogPath { set; get; }

        /// <summary>
        /// [書式設定] ボタン押下時に表示される画面を表示する機能
        /// </summary>
        /// <param name="hParent">親ウィンドウハンドル</param>
        bool ShowSoshinhyoSettei(IntPtr hParent);

        /// <summary>
        /// e-Tax データ出力
        /// </summary>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        IntPtr EtaxOutput2();
    }
}
