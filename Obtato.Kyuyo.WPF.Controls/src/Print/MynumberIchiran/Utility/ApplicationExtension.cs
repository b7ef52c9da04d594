/*
 * Lets pending WPF dispatcher work run synchronously; by default this is everything queued at
 * Background priority or higher.
 */
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Utility
{
    using System.Windows;
    using System.Windows.Threading;

    public static class ApplicationExtension
    {
        public static void DoEvents(this Application application)
        {
            DoEvents(application, DispatcherPriority.Background);
        }

        public static void DoEvents(this Application application, DispatcherPriority dispatcherPriority)
        {
            DispatcherFrame frame = new DispatcherFrame();
            // ExitFrames is queued at the chosen priority. PushFrame then runs a nested loop that
            // processes earlier and higher-priority work until ExitFrames clears Continue and ends
            // the loop.
            Dispatcher.CurrentDispatcher.BeginInvoke(dispatcherPriority, new DispatcherOperationCallback(ExitFrames), frame);
            Dispatcher.PushFrame(frame);
        }

        private static object ExitFrames(object f)
        {
            ((DispatcherFrame)f).Continue = false;
            return null;
        }
    }
}
