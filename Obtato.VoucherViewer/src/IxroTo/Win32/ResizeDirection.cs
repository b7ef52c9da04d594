/*
 * Resize directions whose values run consecutively from 0xF001, so BottomRight is 0xF008.
 */
namespace Obtato.IxroTo.Win32
{
    /// <summary>リサイズ方向</summary>
    internal enum ResizeDirection
    {
        Left = 0xF001,
        Right,
        Top,
        TopLeft,
        TopRight,
        Bottom,
        BottomLeft,
        BottomRight
    }
}
