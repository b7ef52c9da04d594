using System.Windows;

namespace Obtato.CommonApp.Print.Xps
{
    /// <summary>
    /// Lays out a visual that is not on screen, so that its ActualWidth/ActualHeight and templates
    /// are ready before it is drawn into a page.
    /// </summary>
    public class VisualLoader
    {
        public void Load(FrameworkElement visual)
        {
            visual.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            visual.Arrange(new Rect(visual.DesiredSize));
            visual.UpdateLayout();
        }
    }
}
