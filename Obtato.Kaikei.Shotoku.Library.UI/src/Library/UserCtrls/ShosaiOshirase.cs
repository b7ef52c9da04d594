using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// The "detailed notice" header item of <see cref="NaviExpander"/>; it shows whatever content
    /// it is given.
    /// </summary>
    public class ShosaiOshirase : ContentControl
    {
    }
}
