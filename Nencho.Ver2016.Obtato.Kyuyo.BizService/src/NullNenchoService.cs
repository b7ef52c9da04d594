/*
 * Implements INenchoService with members that do nothing, for use when the navi frame is not
 * running. Notifications and view requests are ignored and no state is kept.
 */
using Nencho.Ver2016.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;


namespace Nencho.Ver2016.Obtato.Kyuyo.BizService
{
    /// <summary>
    /// ナビフレーム未起動時のための空実装
    /// </summary>
    public class NullNenchoService : INenchoService
    {
        /// <summary>
        /// 勤怠からの給与編集データ更新通知
        /// </summary>
        public void NotifyOfPayrollDataChanging(UpdateKind updateKind)
        {
        }

        /// <summary>
        /// 勤怠からの給与編集データ終了通知
        /// </summary>
        public void NotifyOfPayrollDataClosing()
        {
        }

        /// <summary>
        /// 年調ナビフレームを開き、指定した画面を開く
        /// </summary>
        public void OpenSpecificView(long empID, NenchoViewKind viewKind)
        {
        }

        /// <summary>
        /// The flag is discarded, so later calls see no change.
        /// </summary>
        public void SetShowSystemFusenWarning(bool isShowSystemFusenWarning)
        {
        }

        public bool IsNaviFrameLoaded()
        {
            // Reports the frame as not loaded, which matches the empty members above.
            return false;
        }
    }
}
