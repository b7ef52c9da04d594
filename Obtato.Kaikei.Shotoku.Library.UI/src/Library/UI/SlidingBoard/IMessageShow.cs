namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// メッセージの有無
    /// </summary>
    public interface IMessageShow
    {
        /// <summary>
        /// メッセージ表示中か
        /// </summary>
        bool IsMessageShowing { get; }
    }
}
