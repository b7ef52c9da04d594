/*
 * Code-behind for a triangle user control that exposes fill, stroke, stroke thickness and a vertex
 * offset as dependency properties with defaults. The file also has a converter that turns a double
 * into a point on the x-axis and back. The properties only store values and contain no drawing
 * logic of their own.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.Controls
{
    /// <summary>
    /// Triangle.xaml の相互作用ロジック
    /// </summary>
    public partial class Triangle : UserControl
    {
        public static DependencyProperty FillProperty =
            DependencyProperty.Register("Fill", typeof(Brush), typeof(Triangle), new FrameworkPropertyMetadata(Brushes.White));
        public static DependencyProperty StrokeProperty =
            DependencyProperty.Register("Stroke", typeof(Brush), typeof(Triangle), new FrameworkPropertyMetadata(Brushes.Black));
        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register("StrokeThickness", typeof(double), typeof(Triangle), new FrameworkPropertyMetadata(1d));
        /// <summary>
        /// Default 50. A plain double with no validation or coercion, so negative or NaN values are
        /// stored as given.
        /// </summary>
        public static readonly DependencyProperty VertexOffsetProperty =
            DependencyProperty.Register("VertexOffset", typeof(double), typeof(Triangle), new FrameworkPropertyMetadata(50d));

        public Triangle()
        {
            this.InitializeComponent();
        }

        public Brush Fill
        {
            get { return (Brush)GetValue(FillProperty); }
            set { SetValue(FillProperty, value); }
        }
        public Brush Stroke
        {
            get { return (Brush)GetValue(StrokeProperty); }
            set { SetValue(StrokeProperty, value); }
        }
        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
        public double VertexOffset
        {
            get { return (double)GetValue(VertexOffsetProperty); }
            set { SetValue(VertexOffsetProperty, value); }
        }
    }

    [ValueConversion(typeof(double), typeof(System.Windows.Point))]
    public class DoubleToPoint : IValueConverter
    {
        public object Convert(
        object value, Type targetType,
        object parameter, System.Globalization.CultureInfo culture)
        {
            // Unboxes value as a double, so a null or non-double input throws; 50 becomes (50, 0).
            return new Point((double)value, 0);
        }
        public object ConvertBack(
             object value, Type targetType,
             object parameter, System.Globalization.CultureInfo culture)
        {
            // Returns only X and drops Y, so (30, 12) converts back to 30.
            return ((Point)value).X;
        }
    }
}
