namespace Obtato.Kyuyo.Nencho.BizService.Util.Excel
{
    /// <summary>
    /// Settings for one export run. ExportController reads ExportFormat once, when the file is
    /// opened.
    /// </summary>
    public class ExportStyle
    {
        /// <summary>
        /// 出力ファイルパス
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// 出力フォーマット
        /// </summary>
        public ExportFormat ExportFormat { get; set; }

        /// <summary>
        /// 出力の方向 true:縦に並べる　false:横に並べる
        /// </summary>
        public bool OutputsVertical { get; set; }
    }
}
