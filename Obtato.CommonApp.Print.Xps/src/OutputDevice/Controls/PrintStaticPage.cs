/*
 * Builds one printable fixed page from a page's content by painting that content through a
 * VisualBrush. CreateFixedPages does nothing until it is enumerated. It then locks WorkingTicket
 * and marks this page as current, then calls the pre-draw hook. Next it builds a FixedPage of
 * GetPageSize(), adds the image from GetVisualImageWithOffset scaled by the paper-stretch factors,
 * calls the post-draw hook and yields the page. GetVisualImage turns an element into a Rectangle
 * whose brush shows only the area of one inner element.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    public class PrintStaticPage : PrintPage
    {
        public PrintStaticPage() : base() { }

        protected override FrameworkElement GetVisualImage(FrameworkElement element) {

            var grid = element.FindVisualChildNonTypes(new Type[] {
				typeof(Grid),
				typeof(PrintPage),
                // skip the ContentPresenter
				typeof(ContentPresenter),
			}) as FrameworkElement;

            if (grid != null) {
                var vec = grid.GetVisualOffset();

                // Viewbox and Viewport have the inner element's size, so its region is copied at
                // scale 1 to the rectangle's top-left. For example, an inner element at offset
                // (20,30) sized 500x700 maps the element's area (20,30)-(520,730) onto
                // (0,0)-(500,700).
                var r = new Rectangle() {
                    Width = element.ActualWidth,
                    Height = element.ActualHeight,
                    Fill = new VisualBrush(element) {
                        Stretch = Stretch.UniformToFill,
                        ViewboxUnits = BrushMappingMode.Absolute,
                        ViewportUnits = BrushMappingMode.Absolute,
                        Viewbox = new Rect(vec.X, vec.Y, grid.ActualWidth, grid.ActualHeight),
                        Viewport = new Rect(0, 0, grid.ActualWidth, grid.ActualHeight),
                        AlignmentX = AlignmentX.Left,
                        AlignmentY = AlignmentY.Top
                    },
                    VerticalAlignment = VerticalAlignment.Top,
                    HorizontalAlignment = HorizontalAlignment.Left
                };

                return r;
            }
            // When nothing comes back, or the result is not a FrameworkElement, an empty Rectangle
            // is returned and none of the content is drawn.
            return new Rectangle();
        }

        public override IEnumerable<FixedPage> CreateFixedPages() {
            // Because this is an iterator, the lock is held while it waits at yield return, until
            // the caller moves on or disposes the enumerator.
            lock (WorkingTicket) {

                CurrentPage = this;
                if (OutputDocument.CurrentDocument != null) {
                    this.InvokePreDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                }
                Size size = GetPageSize();

                FixedPage fixedPage = new FixedPage()
                {
                    Width = (double)size.Width,
                    Height = (double)size.Height,
                };
                SetCanAddAlphaLayer(fixedPage, CanAddAlphaLayer);

                var c = Content as FrameworkElement;

                if (c != null)
                {
                    var image = GetVisualImageWithOffset(c);
                    // A null stretch factor counts as 1.0. For example, width 0.95 with height
                    // null scales the image to 95% width and full height, measured from its
                    // top-left corner.
                    image.RenderTransform = new ScaleTransform(
                        (double)(PaperStretchWidth == null ? 1.0 : PaperStretchWidth), 
                        (double)(PaperStretchHeight == null ? 1.0 : PaperStretchHeight));
                    fixedPage.Children.Add(image);
                }

                if (OutputDocument.CurrentDocument != null) {
                    this.InvokePostDraw(OutputDocument.CurrentDocument.CurrentPageNo, this);
                }
                
                yield return fixedPage;
            }
        }

    }
}
