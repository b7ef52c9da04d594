/*
 * Attached boolean property that lets a view model close its window through a binding: when the
 * bound value becomes true, the window hosting the element is closed.
 */
using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.UI.ViewModel.Behavior
{
    /// <summary>
    /// ウィンドウのCloseプロパティをViewModelにバインドするビヘイビア
    /// </summary>
    public class CloseWindowAttachedBehavior
    {
        /// <summary>
        /// Closeプロパティ用DependencyProperty
        /// </summary>
        public static readonly DependencyProperty CloseProperty =
            DependencyProperty.RegisterAttached("Close", typeof(bool), typeof(CloseWindowAttachedBehavior),
                new PropertyMetadata(false, OnCloseChanged));

        /// <summary>
        /// Closeプロパティ用取得処理
        /// </summary>
        /// <param name="obj">バインド元</param>
        /// <returns>Closeプロパティ</returns>
        public static bool GetClose(DependencyObject obj)
        {
            // Reads the current value; OnCloseChanged uses it to decide whether to close.
            return (bool)obj.GetValue(CloseProperty);
        }

        /// <summary>
        /// Closeプロパティ用設定処理
        /// </summary>
        /// <param name="obj">バインド元</param>
        /// <param name="value">設定するCloseプロパティの値</param>
        public static void SetClose(DependencyObject obj, bool value)
        {
            obj.SetValue(CloseProperty, value);
        }

        /// <summary>
        /// Closeプロパティ変更時に呼び出される処理
        /// </summary>
        /// <param name="d">DependencyObject</param>
        /// <param name="e">DependencyPropertyChangedEventArgs</param>
        private static void OnCloseChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The property may sit on the window itself or on an element inside it.
            Window window = d as Window;
            if (window == null)
            {
                // For an inner element, Window.GetWindow finds the window that contains it.
                window = Window.GetWindow(d);
            }

            //Closeがtrueの場合はウィンドウを閉じる
            if (GetClose(d))
            {
                // Only a true value closes the window; changing back to false does nothing.
                window.Close();
            }
        }
    }
}
