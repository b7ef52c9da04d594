/*
 * A selectable tile that shows a FilteredImage above a rounded caption panel, where a
 * TranslateTransform on the caption moves it vertically. In the selected look the caption sits
 * below the image at Y = 0 with no dimming. In the unselected look the caption is lifted to the
 * image's vertical centre and the image is dimmed to 0.3. Changes to IsSelected after Loaded run
 * Select or Unselect, then raise SelectedChanged. The two Storyboards are built once; their
 * caption keyframes are rebuilt on each change because the target depends on measured heights. The
 * Loaded handler applies the state without animation, since ActualHeight is zero before layout.
 */
using System;
using Microsoft.Practices.Composite;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;


namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    public class FormImage : Border
    {
        #region field

        /// <summary>
        /// Default true matches the layout InitializeComponent builds, so a tile that stays
        /// selected needs no adjustment on load.
        /// </summary>
        public static DependencyProperty IsSelectedProperty
                = DependencyProperty.Register("IsSelected", typeof(bool), typeof(FormImage),
                new PropertyMetadata(true, new PropertyChangedCallback(IsSelectedPropertyChanged)));

        /// <summary>
        /// Used both as the image's margin on every side and as one term of the lift distance in
        /// Unselect.
        /// </summary>
        private const double ImageMargin = 6;

        private const double UnselectedFilterOpacity = 0.3;

        /// <summary>
        /// Length of both the caption slide and the dimming fade.
        /// </summary>
        private static readonly TimeSpan AnimationTimeSpan = TimeSpan.FromMilliseconds(500d);

        #endregion //fiels

        #region Member Variables

        /// <summary>
        /// StackPanelへのリファレンス
        /// </summary>
        private StackPanel root;

        /// <summary>
        /// <see cref="FilteredImage" />
        /// </summary>
        private FilteredImage image;

        /// <summary>
        /// キャプション部を集めたGrid
        /// </summary>
        private Grid captionGrid;

        /// <summary>
        /// キャプション部背景色表示用のRectangle
        /// </summary>
        private Rectangle captionRect;

        /// <summary>
        /// キャプション
        /// </summary>
        private TextBlock captionText;

        /// <summary>
        /// ハイライト移行アニメーションオブジェクト
        /// </summary>
        private Storyboard highlight;

        /// <summary>
        /// 非ハイライト移行アニメーションオブジェクト
        /// </summary>
        private Storyboard lowlight;

        /// <summary>
        /// Keyframes are cleared and replaced on each Select; the fade child of the same Storyboard
        /// keeps its fixed keyframe.
        /// </summary>
        private DoubleAnimationUsingKeyFrames highlightTimeline;

        private DoubleAnimationUsingKeyFrames lowlightTimeline;

        #endregion //Member Variables

        #region Constructor

        public FormImage()
        {
            // A plain auto-property rather than a dependency property; while false, Select and
            // Unselect jump straight to their end state.
            this.IsAnimationEnable = false;

            InitializeComponent();

            // The handler runs on every Loaded event, so a reloaded tile is reset to match
            // IsSelected.
            this.Loaded += new RoutedEventHandler(FormImageCore_Loaded);
        }

        #endregion

        #region Properties

        public System.Windows.Media.ImageSource Source
        {
            get { return this.image.Source; }
            set { this.image.Source = value; }
        }

        public System.Windows.Documents.InlineCollection Caption
        {
            get { return this.captionText.Inlines; }
        }

        public Brush CaptionForeground
        {
            get { return this.captionText.Foreground; }
            set { this.captionText.Foreground = value; }
        }

        public Brush CaptionBackground
        {
            get { return this.captionRect.Fill; }
            set { this.captionRect.Fill = value; }
        }

        public double ImageWidth
        {
            get { return this.image.Width; }
            set { this.image.Width = value; }
        }

        public double ImageHeight
        {
            get { return this.image.Height; }
            set { this.image.Height = value; }
        }

        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool IsAnimationEnable
        {
            get;
            set;
        }

        #endregion //Properties

        #region  Event

        /// <summary>
        /// 項目が選択された場合に発火します。
        /// </summary>
        public event EventHandler SelectedChanged;

        #endregion //Event

        #region CallBacks

        /// <summary>
        /// Requires both values to be bool and different. Before the control is loaded, nothing
        /// moves and no event is raised; FormImageCore_Loaded applies the state later.
        /// </summary>
        public static void IsSelectedPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is bool
                && e.OldValue is bool
                && (bool)e.NewValue != (bool)e.OldValue)
            {
                FormImage caption = d as FormImage;
                if (caption != null
                    && caption.IsLoaded)
                {
                    if ((bool)e.NewValue)
                    {
                        caption.Select();
                    }
                    else
                    {
                        caption.Unselect();
                    }

                    // Raised right after the Storyboard starts or the values are set, so with
                    // animation on, handlers run before the slide has finished.
                    caption.OnSelectedChanged(EventArgs.Empty);
                }
            }
        }

        protected virtual void OnSelectedChanged(EventArgs e)
        {
            if (SelectedChanged != null)
            {
                SelectedChanged(this, e);
            }
        }
        #endregion //CallBacks

        /// <summary>
        /// The fade keyframes are fixed here: 0.0 for highlight and 0.3 for lowlight, each reached
        /// after 500 ms. Both Storyboards target the same two properties: the caption's
        /// TranslateTransform.Y and the image's FilterOpacity.
        /// </summary>
        private void InitializeComponent()
        {
            #region Grid

            this.root = new StackPanel()
            {
                Orientation = System.Windows.Controls.Orientation.Vertical,
            };
            this.Child = this.root;

            // 画像部
            this.image = new FilteredImage()
            {
                Margin = new Thickness(FormImage.ImageMargin),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
            this.root.Children.Add(this.image);

            // 説明文部
            this.captionGrid = new Grid();
            this.root.Children.Add(this.captionGrid);
            this.captionGrid.RenderTransform = new TranslateTransform();

            this.captionRect = new Rectangle()
            {
                RadiusX = 6,
                RadiusY = 6,
                Stroke = null,
                HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment = System.Windows.VerticalAlignment.Stretch
            };
            this.captionGrid.Children.Add(this.captionRect);

            this.captionText = new TextBlock()
            {
                HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
                TextAlignment = TextAlignment.Center,
                TextWrapping = System.Windows.TextWrapping.Wrap,
            };
            this.captionGrid.Children.Add(this.captionText);
            #endregion

            #region Storyboard

            // ハイライト時のアニメーション
            this.highlight = new Storyboard();
            this.highlightTimeline = new DoubleAnimationUsingKeyFrames();
            this.highlight.Children.Add(this.highlightTimeline);
            Storyboard.SetTargetProperty(this.highlightTimeline, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.Y)"));
            Storyboard.SetTarget(this.highlightTimeline, this.captionGrid);

            DoubleAnimationUsingKeyFrames fade = new DoubleAnimationUsingKeyFrames();
            this.highlight.Children.Add(fade);
            Storyboard.SetTargetProperty(fade, new PropertyPath(FilteredImage.FilterOpacityProperty));
            Storyboard.SetTarget(fade, this.image);

            LinearDoubleKeyFrame keyFrame = new LinearDoubleKeyFrame(0.0, KeyTime.FromTimeSpan(AnimationTimeSpan));
            fade.KeyFrames.Add(keyFrame);

            // ハイライト解除時のアニメーション
            this.lowlight = new Storyboard();
            this.lowlightTimeline = new DoubleAnimationUsingKeyFrames();
            this.lowlight.Children.Add(this.lowlightTimeline);
            Storyboard.SetTargetProperty(this.lowlightTimeline, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.Y)"));
            Storyboard.SetTarget(this.lowlightTimeline, this.captionGrid);

            fade = new DoubleAnimationUsingKeyFrames();
            this.lowlight.Children.Add(fade);
            Storyboard.SetTargetProperty(fade, new PropertyPath(FilteredImage.FilterOpacityProperty));
            Storyboard.SetTarget(fade, this.image);

            keyFrame = new LinearDoubleKeyFrame(FormImage.UnselectedFilterOpacity, KeyTime.FromTimeSpan(AnimationTimeSpan));
            fade.KeyFrames.Add(keyFrame);
            #endregion
        }

        /// <summary>
        /// Applies the current state without animation; the selected look is the initial layout
        /// (Y = 0, opacity 0), restored here in case the control was reloaded.
        /// </summary>
        private void FormImageCore_Loaded(object sender, EventArgs e)
        {
            // isSkipToFill is true, so the state is applied at once regardless of
            // IsAnimationEnable.
            if (!this.IsSelected)
            {
                Unselect(true);
            }
            else
            {
                Select(true);
            }
        }

        /// <summary>
        /// 項目を選択状態にします。
        /// </summary>
        /// <param name="isSkipToFill">trueの場合はアニメーションを行わずに描画を行います。初期化時に使用</param>
        private void Select(bool isSkipToFill = false)
        {
            // The animated path runs only when the caller allows animation and this is not the
            // initial fill.
            if (!isSkipToFill
                && this.IsAnimationEnable)
            {
                this.highlightTimeline.KeyFrames.Clear();
                LinearDoubleKeyFrame keyFrame = new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(AnimationTimeSpan));
                this.highlightTimeline.KeyFrames.Add(keyFrame);

                // Begin uses the default SnapshotAndReplace hand-off, so a running lowlight on the
                // same properties is replaced and the slide continues from the current position.
                this.highlight.Begin();
            }
            else
            {
                // 各アニメーションが開始されている場合もあるので、一旦Stop
                this.highlight.Stop();
                // Storyboards hold their end value after finishing, which would override the local
                // values set below; stopping both lets those values take effect.
                this.lowlight.Stop();

                // 図のアニメーションを停止し、ラベルを引き上げる
                ((TranslateTransform)this.captionGrid.RenderTransform).Y = 0;

                // ハイライト表示
                this.image.FilterOpacity = 0;
            }
        }

        /// <summary>
        /// 項目を非選択状態にします。
        /// </summary>
        /// <param name="isSkipToFill">trueの場合はアニメーションを行わずに描画を行います。初期化時に使用</param>
        private void Unselect(bool isSkipToFill = false)
        {
            // 画像の中程かつ、説明文の高さ分上に移動したい
            double moveRequired = this.image.ActualHeight / 2;
            // Example: image ActualHeight 100, caption 20: 50 + 10 + 6 = 66. The caption centre
            // starts at 6 + 100 + 6 + 10 = 122 and moves to 56, which is the image centre (6 +
            // 50).
            moveRequired += this.captionGrid.ActualHeight / 2;
            moveRequired += ImageMargin;

            if (!isSkipToFill
                && this.IsAnimationEnable)
            {
                this.lowlightTimeline.KeyFrames.Clear();
                // A negative target moves the caption upward, over the image.
                LinearDoubleKeyFrame keyFrame = new LinearDoubleKeyFrame(-moveRequired, KeyTime.FromTimeSpan(AnimationTimeSpan));
                this.lowlightTimeline.KeyFrames.Add(keyFrame);

                this.lowlight.Begin();
            }
            else
            {
                // 各アニメーションが開始されている場合もあるので、一旦Stop
                this.highlight.Stop();
                // Stopping both Storyboards clears any held animated values, so the Y and opacity
                // written next take effect.
                this.lowlight.Stop();

                // 説明文を移動、塗りつぶしを行う
                ((TranslateTransform)this.captionGrid.RenderTransform).Y = -moveRequired;

                // The same dim level that the lowlight fade reaches, so the snapped and animated
                // paths end on the same look.
                this.image.FilterOpacity = FormImage.UnselectedFilterOpacity;
            }
        }
    }
}
