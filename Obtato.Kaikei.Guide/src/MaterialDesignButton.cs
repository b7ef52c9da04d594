/*
 * Button subclass that looks up its own default style, keyed by its type, instead of using the
 * Button style.
 */
using System.Windows.Controls;
using System.Windows;

namespace Obtato.Kaikei.Guide
{
    public class MaterialDesignButton : Button
    {
        static MaterialDesignButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(MaterialDesignButton),
                new FrameworkPropertyMetadata(typeof(MaterialDesignButton)));
        }
    }
}
