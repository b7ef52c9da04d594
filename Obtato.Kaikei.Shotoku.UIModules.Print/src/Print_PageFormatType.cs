namespace Obtato.Kaikei.Shotoku.UIModules.Print
{
    /// <summary>
    /// 帳票のページ形式
    /// </summary>
    enum Print_PageFormatType
    {
        /// <summary>
        /// 正式用
        /// </summary>
        PageFormat_Kanji,
        /// <summary>
        /// 連続用
        /// </summary>
        PageFormat_Kana,
        /// <summary>
        /// Count of the page format values above; it must stay last.
        /// </summary>
        NumberOfPrint_PageFormatType
    }
}
