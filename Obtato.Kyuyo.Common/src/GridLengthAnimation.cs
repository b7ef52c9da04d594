using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Obtato.Kyuyo.Common
{
    /// <summary>
    /// Animates a GridLength (a column's Width) in pixels from From to To; WPF has no animation of
    /// its own for that type. The payroll screens open and close their side columns with it.
    /// </summary>
    public class GridLengthAnimation : AnimationTimeline
    {
        public static readonly DependencyProperty FromProperty =
            DependencyProperty.Register("From", typeof(GridLength), typeof(GridLengthAnimation));

        public static readonly DependencyProperty ToProperty =
            DependencyProperty.Register("To", typeof(GridLength), typeof(GridLengthAnimation));

        public GridLength From
        {
            get { return (GridLength)GetValue(FromProperty); }
            set { SetValue(FromProperty, value); }
        }

        public GridLength To
        {
            get { return (GridLength)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

        public override Type TargetPropertyType
        {
            get { return typeof(GridLength); }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new GridLengthAnimation();
        }

        public override object GetCurrentValue(object defaultOriginValue, object defaultDestinationValue, AnimationClock animationClock)
        {
            double from = From.Value;
            double to = To.Value;
            double progress = animationClock.CurrentProgress.GetValueOrDefault();
            return new GridLength(from + (to - from) * progress, GridUnitType.Pixel);
        }
    }
}
