/*
 * Host contract: SlideIn shows a board in a SurfaceDesign, SlideOut returns a bool, and two events
 * signal opening and closing.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    public interface ISlidingBoardHost
    {
        void SlideIn(SurfaceDesign design);
        bool SlideOut();
        event EventHandler BoardOpened;
        event EventHandler BoardClosed;
    }
}
