/*
 * Builds a spinning wait indicator entirely in code: a path made of two circles, radius 1 and 0.6,
 * filled with a blue-to-white vertical gradient and turned a full circle every two seconds,
 * forever. InitializeComponent creates the name scope and the storyboard resource before the path,
 * so the storyboard can find the target "path" and the Loaded trigger can use the same resource.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Windows.Media.Animation;

namespace Obtato.UserRegistration.View.Controls
{
    public class WaitCircle : UserControl
    {
        public WaitCircle()
        {
            InitializeComponent();
            var sb = this.Resources["rotateStoryboard"] as Storyboard;
            sb.Begin(this);

        }

        private void InitializeComponent()
        {
            //NameScopeを張る
            NameScope.SetNameScope(this, new NameScope());

            InitializeResource();
            InitializeTrigger();

            var g = new Grid();
            this.Content = g;

            var path = new Path();
            RegisterName("path", path);
            g.Children.Add(path);
            path.Data = Geometry.Parse("M -1e-3,0 A 1,1 0 1 0 +1e-3,0 Z M -1e-3,0.4 A 0.6,0.6 0 1 0 +1e-3,0.4 Z");
            path.Stroke = Brushes.Transparent;

            // RedererTransformにラップされたTransformGroupを対象にアニメーションさせる
            path.RenderTransformOrigin = new Point(0.5, 0.5);
            var tg = new TransformGroup();
            path.RenderTransform = tg;
            tg.Children.Add(new ScaleTransform());
            tg.Children.Add(new SkewTransform());
            tg.Children.Add(new RotateTransform());
            tg.Children.Add(new TranslateTransform());

            //円をぬるブラシを、青から白に縦に変化する白枠なしに設定
            var brush = new LinearGradientBrush();
            path.Fill = brush;
            path.Stretch = Stretch.Uniform;
            brush.StartPoint = new Point(0.5, 0);
            brush.EndPoint = new Point(0.5, 1);
            brush.GradientStops.Add(new GradientStop(Color.FromRgb(73, 125, 187), 0));
            brush.GradientStops.Add(new GradientStop(Colors.White, 1));

        }

        private void InitializeResource()
        {
            var da1 = new DoubleAnimationUsingKeyFrames();
            da1.KeyFrames.Add(
                new LinearDoubleKeyFrame(0, TimeSpan.FromSeconds(0)));
            da1.KeyFrames.Add(
                new LinearDoubleKeyFrame(360, TimeSpan.FromSeconds(2)));
            da1.RepeatBehavior = RepeatBehavior.Forever;
            Storyboard.SetTargetName(da1, "path");
            // The path "(0).(1)[2].(2)" goes RenderTransform, then Children index 2, then Angle,
            // which is the RotateTransform added third to the group; changing the order of the
            // transforms would point the animation at a different transform.
            Storyboard.SetTargetProperty(da1, new PropertyPath(
              "(0).(1)[2].(2)",
              UIElement.RenderTransformProperty,
              TransformGroup.ChildrenProperty,
              RotateTransform.AngleProperty));

            var sb = new Storyboard();
            sb.Children.Add(da1);

            Resources.Add("rotateStoryboard", sb);
            
        }

        /// <summary>
        /// スタートしたときに回転アニメーションスタート
        /// </summary>
        private void InitializeTrigger()
        {
            var evt1 = new EventTrigger { RoutedEvent = Control.LoadedEvent };
            evt1.Actions.Add(new BeginStoryboard { Storyboard = Resources["rotateStoryboard"] as Storyboard });
            Triggers.Add(evt1);
        }
    }
}
