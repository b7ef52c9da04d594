/*
 * Attached property that turns the input method of a ComboBox's editable text box on or off. The
 * change handler subscribes to the ComboBox's Loaded event. On load, it finds the template part
 * with UIChildFinder and copies the new value to InputMethod.IsInputMethodEnabled on that part.
 */
#region
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

#endregion

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
	public class ComboBoxBehaviors
	{	
		/// <summary>
		/// The default is true, so the callback, and with it the Loaded hook, runs only when a
		/// different value is set.
		/// </summary>
		public static readonly DependencyProperty IsInputMethodEnabledProperty = DependencyProperty.RegisterAttached(
			"IsInputMethodEnabled",
			typeof (bool),
			typeof (ComboBoxBehaviors),
			new UIPropertyMetadata(true, OnIsInputMethodEnabledChanged));

		public static bool GetIsInputMethodEnabled(DependencyObject obj)
		{
			return (bool)obj.GetValue(IsInputMethodEnabledProperty);
		}

		public static void SetIsInputMethodEnabled(DependencyObject obj, bool value)
		{
			obj.SetValue(IsInputMethodEnabledProperty, value);
		}

		private static void OnIsInputMethodEnabledChanged(DependencyObject obj, DependencyPropertyChangedEventArgs args)
		{
			var combobox = obj as ComboBox;
			if (combobox == null)
				return;

			// The value takes effect at the next Loaded event, when the template's
			// PART_EditableTextBox exists. A box that has already loaded is not updated until it
			// loads again.
			combobox.Loaded += (s, e) =>
			                   	{
			                   		// FindChild matches the exact type TextBox, not subclasses,
			                   		// and returns the first match found depth-first.
			                   		var findChild = UIChildFinder.FindChild(combobox, typeof (TextBox), "PART_EditableTextBox");
			                   		if (findChild == null)
			                   			return;

			                   		findChild.SetValue(InputMethod.IsInputMethodEnabledProperty, args.NewValue);
			                   	};
		}
	}
}
