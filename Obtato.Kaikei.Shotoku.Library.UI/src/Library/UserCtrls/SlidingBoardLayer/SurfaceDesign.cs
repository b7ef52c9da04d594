/*
 * Describes one sliding-board page: the required content element, plus optional settings the board
 * applies when it shows the page. Those settings are a source element and location for the
 * peephole, margins that override the board defaults, and an element to scroll into view.
 * ConvertBackwardLocation computes a location suitable for BackwardLocation.
 */
using System.Windows;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    /// <summary>
    /// スライディング・ボードの表示コンテンツを生成する機能を提供します。
    /// </summary>
    public class SurfaceDesign
    {
        /// <summary>
        /// スライディング・ボードに表示するSurfaceDesignクラスを新規作成します。
        /// </summary>
        /// <param name="content">スライディング・ボードの中身となるユーザコントロール</param>
        public SurfaceDesign(FrameworkElement content)
        {
            this.Content = content;
            this.BackwardSource = null;
            // A null BackwardSource means the board shows no peephole. The margins stay null so
            // the board keeps its defaults.
            this.BackwardLocation = default(Point);
            this.LayerMargin = null;
            this.PanelMargin = null;
        }

        /// <summary>
        /// スライディング・ボードの中身となるユーザコントロールを取得します。
        /// </summary>
        public FrameworkElement Content { get; private set; }

        /// <summary>
        /// スライディング・ボードを呼び出したボタンを取得/設定します。
        /// </summary>
        public FrameworkElement BackwardSource { get; set; }

        /// <summary>
        /// スライディング・ボードを呼び出したボタンの位置を取得/設定します。
        /// </summary>
        public Point BackwardLocation { get; set; }

        /// <summary>
        /// スライディング・ボードの表示位置を取得/設定します。
        /// </summary>
        public Thickness? LayerMargin { get; set; }

        /// <summary>
        /// スライディング・ボードのコンテンツの余白を取得/設定します。
        /// </summary>
        public Thickness? PanelMargin { get; set; }

        /// <summary>
        /// スライディング・ボード表示時に画面内にボタンを表示することができます
        /// </summary>
        public FrameworkElement BringIntoViewTarget { get; set; }

        /// <summary>
        /// Returns the origin of target expressed in src coordinates, or (0,0) when either argument
        /// is null. A target drawn at 40,30 inside src gives (40,30).
        /// </summary>
        public static Point ConvertBackwardLocation(FrameworkElement src, FrameworkElement target)
        {
            if (src == null || target == null)
            {
                return new Point(0, 0);
            }
            return target.TransformToVisual(src).Transform(new Point(0, 0));
        }
    }
}
