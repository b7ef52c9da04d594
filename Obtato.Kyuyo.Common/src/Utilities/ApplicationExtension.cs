/*
 * WPF counterpart of DoEvents: a nested dispatcher frame pumps queued work until a marker
 * callback, posted at the chosen priority, runs and ends the frame.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Obtato.Kyuyo.Common.Utilities
{
    public static class ApplicationExtension
    {
        /// <summary>
        /// DispatcherFrameクラスを使用以下を実現する
        /// メインスレッドに溜められたイベントを順次捌く
        /// 
        /// WPFにはWinFormのApplication.DoEvents相当のメソッドは用意されていないそうなので自作する方法が公式サイトに書いてあった
        /// </summary>
        public static void DoEvents(this Application application)
        {
            DoEvents(application, DispatcherPriority.Background);
        }

        public static void DoEvents(this Application application, DispatcherPriority dispatcherPriority)
        {
            var frame = new DispatcherFrame();

            // Work at a higher priority than the marker runs first; with the default Background
            // priority that includes input and rendering.
            Dispatcher.CurrentDispatcher.BeginInvoke(dispatcherPriority, new DispatcherOperationCallback(ExitFrames), frame);

            Dispatcher.PushFrame(frame);
        }

        private static Object ExitFrames(object f)
        {
            ((DispatcherFrame)f).Continue = false;

            return null;
        }
    }
}
