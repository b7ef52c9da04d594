using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.Navi.Controls
{
    /// <summary>
    /// 水平オフセットをアニメーションできるスクロールビューア
    /// </summary>
    /// <remarks>
    /// HorizontalOffset は読み取り専用のため、CurrentHorizontalOffset を介してスクロールさせる。
    /// </remarks>
    public class AnimetionScrollViewer : ScrollViewer
    {
        /// <summary>
        /// CurrentHorizontalOffset の依存プロパティ
        /// </summary>
        public static readonly DependencyProperty CurrentHorizontalOffsetProperty =
            DependencyProperty.Register(
                nameof(CurrentHorizontalOffset),
                typeof(double),
                typeof(AnimetionScrollViewer),
                new FrameworkPropertyMetadata(0.0, OnCurrentHorizontalOffsetChanged));

        /// <summary>
        /// 現在の水平オフセット（設定するとその位置へスクロールする）
        /// </summary>
        public double CurrentHorizontalOffset
        {
            get => (double)GetValue(CurrentHorizontalOffsetProperty);
            set => SetValue(CurrentHorizontalOffsetProperty, value);
        }

        private static void OnCurrentHorizontalOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is AnimetionScrollViewer viewer)
            {
                viewer.ScrollToHorizontalOffset((double)e.NewValue);
            }
        }
    }
}
