/*
 * A toggle button that opens the ContextMenu in DropDownContextMenu just below itself when
 * clicked. Its IsChecked is bound to that menu's IsOpen, so the button stays pressed while the
 * menu is open and releases when the menu closes by any means.
 */
using System.Windows;
using System.Windows.Controls; 
using System.Windows.Controls.Primitives;
using System.Windows.Data; 

namespace Obtato.Kyuyo.Nencho.Modules.Employee.UserControls
{
     // This example shows how to host a ContextMenu inside a
    // ToggleButton without having to use a ContextMenuStrip.

    public sealed class DropDownMenuButton : System.Windows.Controls.Primitives.ToggleButton
    {
        public static readonly DependencyProperty DropDownContextMenuProperty =
               DependencyProperty.Register(
                     "DropDownContextMenu",
                     typeof(ContextMenu),
                     typeof(DropDownMenuButton),
                     new UIPropertyMetadata(null));

        public DropDownMenuButton()
            : base()
        {
            // The path goes through this control's own DropDownContextMenu property. While that
            // property is null the binding has no value to supply.
            Binding binding = new Binding("DropDownContextMenu.IsOpen");
            binding.Source = this;
            this.SetBinding(IsCheckedProperty, binding);
        }

        public ContextMenu DropDownContextMenu
        {
            get
            { 
                return this.GetValue(DropDownContextMenuProperty) as ContextMenu;
            }
            set
            {
                this.SetValue(DropDownContextMenuProperty, value);
            }
        }

        protected override void OnClick()
        {
            // With no menu assigned, a click does nothing. Base OnClick is not called, so the
            // button never toggles IsChecked itself; IsChecked changes only through the binding.
            if (null == DropDownContextMenu )
            { return; }
            // PlacementTarget and Placement are reassigned on every click, so the menu always
            // opens below this button even if it was shared or moved.
            DropDownContextMenu.PlacementTarget = this;
            DropDownContextMenu.Placement = PlacementMode.Bottom;
            DropDownContextMenu.IsOpen = !DropDownContextMenu.IsOpen;
        }
    }
}
