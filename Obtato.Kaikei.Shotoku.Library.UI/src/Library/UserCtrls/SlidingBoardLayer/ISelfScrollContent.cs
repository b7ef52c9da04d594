namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    /// <summary>
    /// Marks board content that scrolls itself; the board then shows it without its own
    /// scroll viewer.
    /// </summary>
    public interface ISelfScrollContent
    {
    }
}
