namespace Obtato.CommonApp.Print.Layouter
{
    /// <summary>
    /// レイアウトフレームのタイプを表します。
    /// </summary>
    public enum LayoutFrameType
    {
        /// <summary>
        /// Values are explicit, so the numeric codes hold even if members are reordered.
        /// </summary>
        lfNonLayout = 0,
        lfDrawingFrame = 1,
        lfReLayoutFrame = 2,
        lfLayoutFrame = 3,
        lfSwitchFrame = 4,
        lfSelectFrame = 5,
        /// <summary>
        /// The trailing comma lets another frame kind follow without editing this line.
        /// </summary>
        lfHRepeatFrame  = 6,
    }

    /// <summary>
    /// レイアウタのタイプを表わします。
    /// </summary>
    public enum LayouterTypeName
    {
        /// <summary>
        /// フォームブロック
        /// </summary>
        FormBlock,
        /// <summary>
        /// レイアウトフレーム
        /// </summary>
        LayoutFrame
    }

}
