/*
 * An Expander that adds two string dependency properties, Title and Description, that a style or
 * template can bind to. The static constructor registers both and sets the default style key to
 * AccordionBar, so WPF looks up a style keyed by this type rather than using Expander's.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;


namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class AccordionBar
        : Expander
    {
        public static DependencyProperty TitleProperty;
        public static DependencyProperty DescriptionProperty;

        static AccordionBar()
        {
            TitleProperty = DependencyProperty.Register("Title", typeof(string), typeof(AccordionBar));
            DescriptionProperty = DependencyProperty.Register("Description", typeof(string), typeof(AccordionBar));
            // Without this override the control would take the plain Expander style and never show
            // Title or Description.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(AccordionBar), new FrameworkPropertyMetadata(typeof(AccordionBar)));
        }

        public string Title
        {
            get
            {
                return (string)GetValue(TitleProperty);
            }
            set
            {
                SetValue(TitleProperty, value);
            }
        }

        public string Description
        {
            get
            {
                return (string)GetValue(DescriptionProperty);
            }
            set
            {
                SetValue(DescriptionProperty, value);
            }
        }
    }
}
