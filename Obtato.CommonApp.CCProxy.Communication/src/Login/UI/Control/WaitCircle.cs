/*
 * Draws a rotating gradient ring as a waiting indicator, building its visual tree, storyboard and
 * Loaded trigger in code. The storyboard resource must exist before the trigger that looks it up,
 * and the Path must be registered in the control's own name scope so the storyboard can find it by
 * name.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.Control
{
    public class WaitCircle : UserControl
    {
        #region constructor

        public WaitCircle()
        {
            // The storyboard starts here, and the Loaded trigger starts it again.
            this.InitializeComponent();
            (this.Resources["rotateStoryboard"] as Storyboard).Begin(this);
        }

        #endregion

        #region [InitializeComponent]private void InitializeComponent() method

        /// <summary>
        /// Each circle is drawn as an arc whose start and end points differ by 1e-3, because an arc
        /// whose endpoints coincide draws nothing; the even-odd fill of the parsed path turns the
        /// offset inner circle into a hole.
        /// </summary>
        private void InitializeComponent()
        {
            // Attach a NameScope to the UserControl
            NameScope.SetNameScope(this, new NameScope());

            #region // inialialize resource

            InitializeResource();

            #endregion

            #region // initialize trigger

            InitializeTrigger();

            #endregion

            #region // initialize object graph
            Grid content = new Grid();
            this.Content = content;

            Path path = new Path();
            this.RegisterName("path", path);
            content.Children.Add(path);

            path.Data = Geometry.Parse(
                "M -1e-3,0 A 1,1 0 1 0 +1e-3,0 Z " +
                "M -1e-3,0.4 A 0.6,0.6 0 1 0 +1e-3,0.4 Z");

            path.Stroke = Brushes.Transparent;
            path.RenderTransformOrigin = new Point(0.5, 0.5);

            TransformGroup ts = new TransformGroup();
            path.RenderTransform = ts;
            ts.Children.Add(new ScaleTransform());
            ts.Children.Add(new SkewTransform());
            ts.Children.Add(new RotateTransform());
            ts.Children.Add(new TranslateTransform());

            LinearGradientBrush lg = new LinearGradientBrush();
            path.Fill = lg;
            path.Stretch = Stretch.Uniform;

            lg.StartPoint = new Point(0.5, 0);
            lg.EndPoint = new Point(0.5, 1);

            lg.GradientStops.Add(
                new GradientStop(Color.FromRgb(73, 125, 187), 0));
            lg.GradientStops.Add(
                new GradientStop(Colors.White, 1.0));
            #endregion
        }

        #endregion

        #region private void InitializeResource() method

        private void InitializeResource()
        {
            DoubleAnimationUsingKeyFrames animation = new DoubleAnimationUsingKeyFrames();

            animation.KeyFrames.Add(new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(new TimeSpan(0, 0, 0))));
            // One full turn, from 0 to 360 degrees, every two seconds, repeated forever.
            animation.KeyFrames.Add(new LinearDoubleKeyFrame(360, KeyTime.FromTimeSpan(new TimeSpan(0, 0, 2))));

            animation.SetValue(Timeline.RepeatBehaviorProperty, RepeatBehavior.Forever);
            Storyboard.SetTargetName(animation, "path");

            // "(0).(1)[2].(2)" resolves to RenderTransform.Children[2].Angle, which is the
            // RotateTransform added third, so reordering the transform group breaks this path.
            PropertyPath propertyPath = new PropertyPath("(0).(1)[2].(2)",
                new DependencyProperty[] { UIElement.RenderTransformProperty, TransformGroup.ChildrenProperty, RotateTransform.AngleProperty });

            Storyboard.SetTargetProperty(animation, propertyPath);
            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(animation);
            this.Resources.Add("rotateStoryboard", storyboard);
        }

        #endregion

        #region private void InitializeTrigger() method

        private void InitializeTrigger()
        {
            EventTrigger eventTrigger = new EventTrigger();
            eventTrigger.RoutedEvent = UserControl.LoadedEvent;
            eventTrigger.Actions.Add(new BeginStoryboard() { Storyboard = this.Resources["rotateStoryboard"] as Storyboard });
            this.Triggers.Add(eventTrigger);
        }
        #endregion
    }
}
