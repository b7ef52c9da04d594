using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// One section of a sliding board's content; a board names it as the target to scroll to.
    /// </summary>
    public class SlidingBoardSection : ContentControl
    {
    }
}
