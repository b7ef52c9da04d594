/*
 * Draws an image with a black rectangle laid over it in the same grid cell, and dims the image by
 * changing only the opacity of that rectangle's brush. FilterOpacity is a dependency property so
 * that Storyboards can animate it: at 0 the image shows unchanged, and at 0.3 it is darkened by 30
 * percent black. The change callback copies every new value onto the shared brush.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    public class FilteredImage : Border
    {
        #region Field
        public static DependencyProperty FilterOpacityProperty
               = DependencyProperty.Register("FilterOpacity", typeof(double), typeof(FilteredImage),
               new PropertyMetadata((double)0, new PropertyChangedCallback(FilterOpacityPropertyChanged)));

        #endregion //Field

        #region MemberVariables

        Grid root;

        Image image;

        /// <summary>
        /// The rectangle's Fill; its Opacity, not the rectangle's, carries the dim level.
        /// </summary>
        Brush filterBrush;

        Rectangle filterRect;

        #endregion //Member Variables

        public FilteredImage()
        {
            InitializeComponent();
        }

        public ImageSource Source
        {
            get { return this.image.Source; }
            set { this.image.Source = value; }
        }

        public double FilterOpacity
        {
            get { return (double)GetValue(FilterOpacityProperty); }
            set { SetValue(FilterOpacityProperty, value); }
        }

        /// <summary>
        /// Values that are not double are ignored. The value is not clamped here, but the change is
        /// visible only between 0 and 1, since brush opacity is limited to that range.
        /// </summary>
        protected static void FilterOpacityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is double)
            {
                FilteredImage fImage = d as FilteredImage;
                if (fImage != null)
                {
                    fImage.filterBrush.Opacity = (double)e.NewValue;
                }
            }
        }

        private void InitializeComponent()
        {
            this.root = new Grid();
            this.Child = this.root;

            this.image = new Image()
            {
                Stretch = Stretch.Uniform,
            };
            this.root.Children.Add(this.image);

            this.filterBrush = new SolidColorBrush()
            {
                Color = Color.FromRgb(0, 0, 0),
                Opacity = 0,
            };

            this.filterRect = new Rectangle()
            {
                Stroke = null,
                Fill = this.filterBrush,
                HorizontalAlignment   = System.Windows.HorizontalAlignment.Stretch,
                VerticalAlignment     = System.Windows.VerticalAlignment.Stretch
            };
            this.root.Children.Add(this.filterRect);
        }
    }
}
