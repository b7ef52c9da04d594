using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.DragDropUtils
{
    /// <summary>
    /// ドラッグ中の行のイメージを、ドラッグ元の上に重ねて表示するアドーナ。
    /// LeftOffset/TopOffset で表示位置を動かす。
    /// </summary>
    public class DragAdorner : Adorner
    {
        private readonly UIElement _child;
        private double _leftOffset;
        private double _topOffset;

        /// <param name="owner">アドーナを載せる要素</param>
        /// <param name="adornElement">ドラッグ中に表示する要素</param>
        /// <param name="useVisualBrush">true: 要素のイメージを描く／false: 要素そのものを表示する</param>
        /// <param name="opacity">イメージの不透明度</param>
        public DragAdorner(UIElement owner, UIElement adornElement, bool useVisualBrush, double opacity)
            : base(owner)
        {
            if (useVisualBrush)
            {
                Size size = VisualTreeHelper.GetDescendantBounds(adornElement).Size;
                _child = new Rectangle
                {
                    Width = size.Width,
                    Height = size.Height,
                    Fill = new VisualBrush(adornElement) { Opacity = opacity },
                };
            }
            else
            {
                _child = adornElement;
            }
            AddVisualChild(_child);
            IsHitTestVisible = false;
        }

        public double LeftOffset
        {
            get { return _leftOffset; }
            set
            {
                _leftOffset = value;
                UpdatePosition();
            }
        }

        public double TopOffset
        {
            get { return _topOffset; }
            set
            {
                _topOffset = value;
                UpdatePosition();
            }
        }

        private void UpdatePosition()
        {
            var layer = Parent as AdornerLayer;
            if (layer != null)
            {
                layer.Update(AdornedElement);
            }
        }

        protected override Size MeasureOverride(Size constraint)
        {
            _child.Measure(constraint);
            return _child.DesiredSize;
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            _child.Arrange(new Rect(finalSize));
            return finalSize;
        }

        protected override int VisualChildrenCount
        {
            get { return 1; }
        }

        protected override Visual GetVisualChild(int index)
        {
            return _child;
        }

        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            var result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(_leftOffset, _topOffset));
            return result;
        }
    }
}
