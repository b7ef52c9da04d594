/*
 * Adds two attached properties to the WPF WebBrowser. ScriptErrorsSuppressed reaches the control's
 * non-public AxIWebBrowser2 property by reflection and sets the underlying browser object's Silent
 * property; when that object does not exist yet, the work is deferred to a one-time Navigating
 * handler. BindableSource lets the page address be data-bound as a string and assigns it to
 * WebBrowser.Source.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Navigation;

namespace Obtato.UserRegistration.Common.Behavior
{
    /// <summary>
    /// WebBrowser用の汎用コードビハインド用クラス
    /// </summary>
    public class WebBrowserBehavior
    {
        /// <summary>
        /// ScriptErrosプロパティ用の変数
        /// </summary>
        public static readonly DependencyProperty ScriptErrorsSuppressedProperty =
            DependencyProperty.RegisterAttached("ScriptErrorsSuppressed", typeof(bool),
                                                typeof(WebBrowserBehavior),
                new FrameworkPropertyMetadata(false, OnScriptErrorsSuppressedChanged));

        /// <summary>
        /// ScriptErrosプロパティ用の変数　参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static bool GetScriptErrorsSuppressed(DependencyObject obj)
        {
            return (bool)obj.GetValue(ScriptErrorsSuppressedProperty);
        }

        /// <summary>
        /// ScriptErrosプロパティ用の変数　参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetScriptErrorsSuppressed(DependencyObject obj, bool value)
        {
            obj.SetValue(ScriptErrorsSuppressedProperty, value);
        }

        /// <summary>
        /// スクリプトエラー変更時の処理
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        private static void OnScriptErrorsSuppressedChanged(
                                               DependencyObject obj,
                                               DependencyPropertyChangedEventArgs e)
        {
            // WebBrowser以外は処理しない
            if (!(obj is WebBrowser))
                return;

            // bool値がセットされた時のみ処理
            if (!(e.NewValue is bool))
                return;

            // A null PropertyInfo means WebBrowser has no such non-public instance property, and
            // the setting is skipped without any error.
            var wbAx = typeof(WebBrowser).GetProperty("AxIWebBrowser2",
                                BindingFlags.Instance | BindingFlags.NonPublic);

            if (null == wbAx)
                return;

            // The ActiveX object is null until the control has been created, so the value is
            // applied again when the next navigation starts.
            var wb = wbAx.GetValue(obj, null);
            if (null == wb)
            {
                var browser = (WebBrowser)obj;
                // The handler variable is declared before it is assigned so the lambda can refer
                // to itself and unsubscribe on its first run, making it fire once.
                NavigatingCancelEventHandler handler = null;
                handler = (s, args) =>
                {
                    browser.Navigating -= handler;
                    // The replay passes the originally requested value as NewValue and the current
                    // attached value as OldValue; if the browser object is still missing then,
                    // this call registers another one-shot handler for the following navigation.
                    OnScriptErrorsSuppressedChanged(browser,
                        new DependencyPropertyChangedEventArgs(ScriptErrorsSuppressedProperty,
                                                               e.NewValue,
                                                               GetScriptErrorsSuppressed(browser)));
                };
                // Each deferred change adds its own handler, so several changes made before the
                // first navigation are all replayed, in subscription order.
                browser.Navigating += handler;
                return;
            }

            // Silent is set late-bound through InvokeMember because the object's type is known
            // only at run time; NewValue was checked above to be a bool.
            wb.GetType().InvokeMember("Silent",
                                      BindingFlags.SetProperty,
                                      null, wb, new object[] { e.NewValue });
        }

        /// <summary>
        /// 外部参照プロパティ
        /// </summary>
        public static readonly DependencyProperty BindableSourceProperty =
            DependencyProperty.RegisterAttached("BindableSource", typeof(string),
                    typeof(WebBrowserBehavior),
                                            new UIPropertyMetadata(null, BindableSourcePropertyChanged));

        /// <summary>
        /// 外部参照プロパティ 参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string GetBindableSource(DependencyObject obj)
        {
            return (string)obj.GetValue(BindableSourceProperty);
        }

        /// <summary>
        /// 外部参照プロパティ 参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetBindableSource(DependencyObject obj, string value)
        {
            obj.SetValue(BindableSourceProperty, value);
        }

        /// <summary>
        /// 外部参照プロパティ変更時の処理
        /// </summary>
        /// <param name="o"></param>
        /// <param name="e"></param>
        public static void BindableSourcePropertyChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
        {
            var browser = o as WebBrowser;
            // Owners other than WebBrowser are ignored.
            if (null != browser)
            {
                var uri = e.NewValue as string;
                // Null or empty clears Source; any other string goes through new Uri(string),
                // which throws UriFormatException for text that is not an absolute URI.
                browser.Source = !string.IsNullOrEmpty(uri) ? new Uri(uri) : null;
            }
        }
    }
}
