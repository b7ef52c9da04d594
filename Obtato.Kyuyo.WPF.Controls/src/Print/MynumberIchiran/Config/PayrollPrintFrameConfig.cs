/*
 * Holds the list of per-report print frame page settings; the constructor creates an empty list so
 * Add works at once, while the public setter lets callers replace it. Add appends without checking
 * for duplicate report names.
 */
using System.Collections.Generic;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config
{
    /// <summary>
    /// 給与計算-印刷フレームファイル(payroll_print_frame_config)情報を保持するクラスです。
    /// </summary>
    public class PayrollPrintFrameConfig
    {
        /// <summary>
        /// PayrollPrintFrameConfigのコンストラクタです。
        /// </summary>
        public PayrollPrintFrameConfig()
        {
            PrintFramePageConfigList = new List<PrintFramePageConfig>();
        }

        /// <summary>
        /// 印刷フレームページ設定を保持する
        /// </summary>
        public List<PrintFramePageConfig> PrintFramePageConfigList { get; set; }

        /// <summary>
        /// 印刷フレームページ設定を追加する
        /// </summary>
        /// <param name="config">印刷フレームページ設定</param>
        public void Add(PrintFramePageConfig config)
        {
            PrintFramePageConfigList.Add(config);
        }
    }
}
