namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    using Obtato.CommonApp.Print.OutputDevice.Controls;
    using System.Collections.Generic;

    /// <summary>
    /// 印刷フォームインターフェース
    /// </summary>
    public interface IPrintForm
    {
        /// <summary>
        /// 帳票名称
        /// </summary>
        string ReportName { get; }

        /// <summary>
        /// 印刷フォーム名
        /// </summary>
        string FormName { get; }

        /// <summary>
        /// テスト印字が実行できるかどうか
        /// </summary>
        bool CanTestPrint { get; }

        /// <summary>
        /// マイナンバー印刷を実行できるかどうか
        /// </summary>
        /// <remarks>単票・連続共に印字補正が必要な帳票のみtrue</remarks>
        bool CanPrintMynumber { get; }

        /// <summary>
        /// マイナンバー対象外印刷を実行できるかどうか
        /// </summary>
        /// <remarks>単票のみの帳票でtrue</remarks>
        bool CanPrintIgnoreMynumber { get; }

        /// <summary>
        /// 「ジョブを分けて印刷する」が指定可能かどうか
        /// </summary>
        bool CanSeparateJobs { get; }

        /// <summary>
        /// プレビュー帳票画面を生成する
        /// </summary>
        IEnumerable<PrintPage> GetSourceVisualPreview();

        /// <summary>
        /// テスト帳票画面を生成する
        /// </summary>
        IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview);

        /// <summary>
        /// 印刷帳票画面を生成する
        /// </summary>
        IEnumerable<PrintPage> GetSourceVisualPrint();

        /// <summary>
        /// 帳票出力対象が選択されたときにコールバックされる
        /// </summary>
        void OnShow();

        /// <summary>
        /// 帳票出力対象が選択解除されたときにコールバックされる
        /// </summary>
        void OnClosed();
    }
}
