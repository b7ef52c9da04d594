/*
 * Shows a repeating image as the background of a Canvas and slides it sideways without end,
 * starting when the control is loaded. The tile size follows the control's height, and the
 * animation moves the brush's relative offset.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Obtato.YmUpdate.Controls
{
    /// <summary>
    /// ばーばー
    /// </summary>
    public class BarbarProgress : ContentControl
    {
        /// <summary>
        /// 初期化
        /// </summary>
        public BarbarProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ソース
        /// </summary>
        public ImageSource ImageSource
        {
            get { return brush.ImageSource; }
            set { brush.ImageSource = value; }
        }

        private ImageBrush brush;
        private Storyboard story;

        void InitializeComponent()
        {
            this.brush = new ImageBrush();
            brush.TileMode = TileMode.Tile;
            brush.ViewportUnits = BrushMappingMode.Absolute;
            brush.RelativeTransform = new TranslateTransform();

            var canvas = new Canvas();
            canvas.Background = brush;
            this.Content = canvas;

            this.story = new Storyboard();
            story.RepeatBehavior = RepeatBehavior.Forever;

            var anim = new DoubleAnimationUsingKeyFrames();
            story.Children.Add(anim);
            Storyboard.SetTargetProperty(anim, new PropertyPath("(Panel.Background).(Brush.RelativeTransform).(TranslateTransform.X)"));
            Storyboard.SetTarget(anim, canvas);

            var key = new LinearDoubleKeyFrame(1.2, KeyTime.FromTimeSpan(System.TimeSpan.FromSeconds(5)));
            anim.KeyFrames.Add(key);

            var trigger = new EventTrigger(FrameworkElement.LoadedEvent);
            this.Triggers.Add(trigger);
            var begin = new BeginStoryboard();
            begin.Storyboard = this.story;
            trigger.Actions.Add(begin);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            double height = arrangeBounds.Height;
            // ViewportUnits is Absolute, so each tile is measured in pixels and is 1.2 times as
            // wide as it is tall; an arranged height of 20 gives tiles of 24 by 20.
            brush.Viewport = new Rect(0, 0, height * 1.2, height);
            return base.ArrangeOverride(arrangeBounds);
        }
    }
}
