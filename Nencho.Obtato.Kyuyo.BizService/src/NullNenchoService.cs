/*
 * Implements INenchoService with methods that do nothing, so IsNaviFrameLoaded always returns
 * false. NenchoChannelController.IsEstablished checks for this type and reports it as not
 * established.
 */
using Obtato.Kyuyo.DataContract;
using Nencho.Obtato.Kyuyo.ServiceContract;

namespace Nencho.Obtato.Kyuyo.BizService
{
    public class NullNenchoService : INenchoService
    {
        public void NotifyOfPayrollDataChanging(UpdateKind updateKind)
        {
            ;
        }

        public void NotifyOfPayrollDataClosing()
        {
            ;
        }

        public void OpenSpecificView(long empID, NenchoViewKind viewKind)
        {
            ;
        }

        public void SetShowSystemFusenWarning(bool isShowSystemFusenWarning)
        {
            ;
        }

        public bool IsNaviFrameLoaded()
        {
            return false;
        }
    }
}
