/*
 * A templated control that keeps its children in a private Grid and places that Grid inside the
 * template's PART_Border once the template is applied.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
	[ContentProperty("Children")]
	public class BorderedPanel : Control, IAddChild
	{
		/// <summary>
		/// Created with the control, so children added before the template exists are kept and
		/// appear once it is applied.
		/// </summary>
		private Grid _innerGrid = new Grid();

		static BorderedPanel()
		{
			DefaultStyleKeyProperty.OverrideMetadata(
				typeof(BorderedPanel),
				new FrameworkPropertyMetadata(typeof(BorderedPanel))
			);
		}

		public UIElementCollection Children
		{
			get
			{
				return _innerGrid.Children;
			}
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();

			(this.Template.FindName("PART_Border", this) as Border).Child = _innerGrid;
		}

		public void AddChild(object value)
		{
			(_innerGrid as IAddChild).AddChild(value);
		}

		public void AddText(string text)
		{
			(_innerGrid as IAddChild).AddText(text);
		}
	}
}
