/*
 * Provides an IsExternal attached property for Hyperlink elements; when true, the link's
 * navigation requests launch the URI as a process through Process.Start instead of navigating in
 * the app. Changing the property adds or removes one shared static RequestNavigate handler, which
 * asks ProcessStartLimitter for permission before launching and swallows any launch failure.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Navigation;

namespace Obtato.UserRegistration.Common.Behavior
{
    /// <summary>
    /// ハイパーリンクの汎用コードビハインド用クラス
    /// </summary>
    public static class HyperlinkExtensions
    {
        /// <summary>
        /// コードビハインド参照用プロパティ
        /// </summary>
        public static readonly DependencyProperty IsExternalProperty =
          DependencyProperty.RegisterAttached("IsExternal",
              typeof(bool),
              typeof(HyperlinkExtensions),
              new UIPropertyMetadata(false, OnIsExternalChanged));

        /// <summary>
        /// コードビハインド参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool GetIsExternal(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsExternalProperty);
        }


        /// <summary>
        /// コードビハインド参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetIsExternal(DependencyObject obj, bool value)
        {
            obj.SetValue(IsExternalProperty, value);
        }


        /// <summary>
        /// 外部参照属性変更時のイベントハンドラ
        /// </summary>
        /// <param name="sender">参照元</param>
        /// <param name="args">イベント引数</param>
        private static void OnIsExternalChanged(object sender, DependencyPropertyChangedEventArgs args)
        {

            var hyperlink = sender as Hyperlink;
            // The metadata raises this callback only when the value actually changes, so true
            // subscribes once and false removes that subscription.
            if ((bool)args.NewValue)
                hyperlink.RequestNavigate += Hyperlink_RequestNavigate;
            else
                hyperlink.RequestNavigate -= Hyperlink_RequestNavigate;
        }

        /// <summary>
        /// 遷移要求イベントハンドラ
        /// </summary>
        /// <param name="sender">参照元</param>
        /// <param name="e">イベント引数</param>
        private static void Hyperlink_RequestNavigate(object sender,
                    RequestNavigateEventArgs e)
        {

            // Every exception from building the start info, the limiter check or the launch lands
            // in the catch below, leaving Handled false.
            try
            {
                // AbsoluteUri throws InvalidOperationException for a relative Uri; the catch
                // absorbs that too.
                var startInfo = new ProcessStartInfo(e.Uri.AbsoluteUri);

                // プロセスの起動を許可しないリンクの場合は、起動しない
                if (!ProcessStartLimitter.Instance.CanStartProcess(startInfo))
                {
                    // A rejected link returns without setting Handled, so no process starts and
                    // the event stays unhandled.
                    return;
                }

                // プロセスの起動
                using (Process.Start(startInfo))
                {
                }

                // Process.Start may return null for shell-launched URIs, which the using block
                // tolerates; otherwise the Process handle is disposed at once because nothing
                // waits for the launched program. Handled is set only on this success path.
                e.Handled = true;
            }
            catch (Exception)
            {
                // プロセスの起動に失敗した場合は、イベント全体
                // を中止し、コントロールを呼び出し元に返す
                return;
            }
        }

    }
}
