/*
 * Internal abstract base that adds nothing to FreePaintModel; its constructor only passes the
 * frame and frame ID through for subclasses.
 */
using Obtato.CommonApp.Print.rfd;

namespace Obtato.CommonApp.Print.Frame
{
    //--------------------------------------------------------------------------
    //
    //  CallManagedImageModel
    //      Abstract
    //
    //--------------------------------------------------------------------------
    internal abstract class CallManagedImageModel : FreePaintModel
    {
        internal CallManagedImageModel(Obtato.CommonApp.Print.Frame.Frame frame, int frameID)
            : base(frame, frameID)
        {
        }
    }
}
