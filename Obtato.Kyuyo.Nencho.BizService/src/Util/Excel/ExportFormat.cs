/*
 * Chooses the field delimiter; explicit values keep the integer for each choice fixed.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Util.Excel
{
    /// <summary>
    /// Excel出力時の出力形式を指定する
    /// </summary>
    public enum ExportFormat
    {
        カンマ区切り = 0,
        タブ区切り = 1,
        スペース区切り = 2,
    }
}
