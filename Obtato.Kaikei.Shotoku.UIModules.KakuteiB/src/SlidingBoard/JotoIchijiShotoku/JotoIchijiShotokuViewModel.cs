/*
 * Holds two settable data objects, 譲渡所得 and 一時所得, and its empty constructor leaves both null until
 * a caller assigns them.
 */
using Microsoft.Practices.Composite.Presentation.Commands;
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JotoIchijiShotoku
{
    using System.Runtime.CompilerServices;
    using Obtato.Kaikei.Shotoku.Data;

    public class JotoIchijiShotokuViewModel
    {
        public JotoIchijiShotokuViewModel()
        {
        }

        public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ譲渡所得 譲渡所得 { get; set; }
        public Obtato.Kaikei.Shotoku.Data.申告書B_ダイアログ一時所得 一時所得 { get; set; }
    }
}
