/*
 * Decides whether a balloon (tooltip-style popup) counts as showing at a given point. It hit-tests
 * the visual tree under the point, then walks up the visual parents from the element that was hit.
 * Each element can carry an attached three-state value. The nearest element whose value is not
 * None decides the result: Visible gives true and Hidden gives false. If nothing is hit, or no
 * element on the path has a value, the result is false. The hit element passes from the hit-test
 * callback back to IsBalloonVisible through a static field.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard
{
    /// <summary>
    /// マウスの位置にツールチップがあるか見るヘルパー
    /// </summary>
    public class CursorBalloonHelper
    {
        /// <summary>
        /// ツールチップの状態
        /// </summary>
        public enum CursorBalloonVisible
        {
            /// <summary>ツールチップ無し</summary>
            None,
            /// <summary>ツールチップが見えている</summary>
            Visible,
            /// <summary>ツールチップは隠れている</summary>
            Hidden
        }

        /// <summary>
        /// The default None means "no opinion": the upward walk skips the element and asks its
        /// parent.
        /// </summary>
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.RegisterAttached("IsVisible", typeof(
                CursorBalloonVisible), typeof(CursorBalloonHelper),
                new UIPropertyMetadata(CursorBalloonVisible.None));

        /// <summary>
        /// 添付するためのプロパティのゲッター
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static CursorBalloonVisible GetIsVisible(DependencyObject obj)
        {
            return (CursorBalloonVisible)obj.GetValue(IsVisibleProperty);
        }

        /// <summary>
        /// 添付するためのプロパティのセッター
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        public static void SetIsVisible(DependencyObject obj,
            CursorBalloonVisible value)
        {
            obj.SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        /// ツールチップが表示されているかの判定
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="point"></param>
        public static bool IsBalloonVisible(Visual reference, Point point)
        {
            // Cleared first so that a point which hits nothing leaves null here; the loop then
            // never runs and the method returns false.
            hit = null;
            VisualTreeHelper.HitTest(reference,
                CursorBalloonHitTestFilter,
                CursorBalloonHitTestResult,
                new PointHitTestParameters(point));

            // Starts at the hit element itself, so a value set directly on it wins over one set on
            // an ancestor.
            for (DependencyObject dO = hit;
                dO != null;
                dO = VisualTreeHelper.GetParent(dO))
            {
                switch (GetIsVisible(dO))
                {
                    case CursorBalloonVisible.None:
                        // Leaves only the switch, not the loop. Example: a TextBlock (None) inside
                        // a Border set to Hidden inside a Grid set to Visible returns false,
                        // because the Border is reached first.
                        break;
                    case CursorBalloonVisible.Visible:
                        return true;
                    case CursorBalloonVisible.Hidden:
                        return false;
                }
            }
            return false;
        }


        private static DependencyObject hit;

        private static HitTestResultBehavior CursorBalloonHitTestResult(
            HitTestResult result)

        {
            // Keeps only the topmost hit; Stop ends the hit test after this first result.
            hit = result.VisualHit;
            return HitTestResultBehavior.Stop;
        }

        /// <summary>
        /// Filter that keeps invisible elements and non-FrameworkElements from being reported as
        /// the hit.
        /// </summary>
        private static HitTestFilterBehavior
            CursorBalloonHitTestFilter(DependencyObject o)
        {
            FrameworkElement fe = o as FrameworkElement;
            if (fe == null)
            {
                // ContinueSkipSelf skips this element but still tests its children, so visible
                // content under a non-FrameworkElement visual can still be hit.
                return HitTestFilterBehavior.ContinueSkipSelf;
            }
            else if (fe.IsVisible)
            {
                return HitTestFilterBehavior.Continue;
            }
            else
            {
                // An element with IsVisible false is skipped itself, but its children are still
                // tested.
                return HitTestFilterBehavior.ContinueSkipSelf;
            }
        }
    }
}
