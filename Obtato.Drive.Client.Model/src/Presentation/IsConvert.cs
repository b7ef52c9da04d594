/*
 * Three choices: convert, do not convert, or cancel. Convert is 0 and the others follow in order.
 */
namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// コンバート、不要、キャンセルを表現します。
    /// </summary>
    public enum IsConvert
    {
        Convert = 0,
        NoConvert,
        Cancel
    }
}
