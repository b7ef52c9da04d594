using System.Collections.Generic;
using System.Runtime.InteropServices;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.PrintForm;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print {
    /// <summary>
    /// 印刷プレビューや印刷イメージを描画できるコントロールが持っているプロパティです
    /// </summary>
    [ComVisible(false)]
    public interface IPrintForm {
        /// <summary>
        /// 帳票名
        /// </summary>
        string ReportName { get; }

        /// <summary>
        /// 帳票名で区別できない帳票を区別するための名前です
        /// </summary>
        string FormName { get; }

        /// <summary>
        /// テスト印刷が可能かどうか
        /// </summary>
        bool CanTestPrint { get; }

        /// <summary>
        /// 部門別の印刷指定に対応しているかどうか
        /// </summary>
        bool CanSeparateJobs { get; }

        /// <summary>
        /// プレビューページを取得します
        /// </summary>
        /// <returns>プレビューページ</returns>
        IEnumerable<PrintPage> GetSourceVisualPreview();

        /// <summary>
        /// テスト印刷ページを取得します
        /// </summary>
        /// <param name="isPreview">プレビューかどうか</param>
        IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview);

        /// <summary>
        /// 印刷ページを取得します
        /// </summary>
        IEnumerable<PrintPage> GetSourceVisualPrint();

        /// <summary>
        /// Hook the implementing form receives on being shown; this interface sets no rule on what
        /// it must do here.
        /// </summary>
        void OnShow();

        /// <summary>
        /// Counterpart of OnShow for when the form is closed; any work begun in OnShow can be
        /// undone here.
        /// </summary>
        void OnClosed();
    }
}
