/*
 * A Border that renders MessageLine as rows. Each line split on '\n' becomes a horizontal
 * StackPanel of 13-point text blocks, and recognised bracket tags are replaced with icons. Setting
 * MessageLine rebuilds the content right away.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Navigation.View.LightboxMessage
{
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using System.Windows.Media.Imaging;

	/// <summary>
	/// GrayoutMessageBorder.xaml の相互作用ロジック
	/// </summary>
	public partial class GrayoutMessageBorder : Border
	{
		private string _msgline;
		public string MessageLine
		{
			get { return _msgline; }
			set
			{
				_msgline = value;
				updateContent();
			}
		}

		public GrayoutMessageBorder()
		{
			InitializeComponent();
			this.DataContext = this;
		}

		private Image CreateImage(string name)
		{
			// The relative URI resolves against the application. A height of 13 matches the text
			// font size.
			return new Image { 
				Source = new BitmapImage(new System.Uri(name, System.UriKind.Relative)), 
				Height = 13,
				Stretch=Stretch.Uniform
			};
		}

		void OutputLine(string line, Panel panel)
		{
			// Handles one tag and recurses on the rest of the line. For example, "A[ICON1]B" adds
			// the text "A", then Error.ico, then the recursion adds "B". For an unknown tag, the
			// preceding text is kept but no image is added.
			var tagstart = line.IndexOf('[');
			if (tagstart >= 0)
			{
				var tagend = line.IndexOf(']');
				if (tagend >= 0)
				{
					panel.Children.Add(new TextBlock
					{
						Text = line.Substring(0, tagstart),
						FontSize = 13,
						TextWrapping = TextWrapping.NoWrap
					});
					switch (line.Substring(tagstart, tagend - tagstart + 1))
					{
						case "[ICON1]":
							panel.Children.Add(CreateImage("Error.ico"));
							break;
						case "[ICON1GRAY]":
							panel.Children.Add(CreateImage("ErrorGray.ico"));
							break;
						case "[ICON2]":
							panel.Children.Add(CreateImage("Warning.ico"));
							break;
						case "[ICON2GRAY]":
							panel.Children.Add(CreateImage("WarningGray.ico"));
							break;
					}
					OutputLine(line.Substring(tagend + 1), panel);
					return;
				}
			}
			panel.Children.Add(new TextBlock
			{
				Text = line,
				FontSize = 13,
				TextWrapping = TextWrapping.NoWrap
			});
		}

		void updateContent()
		{
			// A null or empty message removes every row.
			if (string.IsNullOrEmpty(_msgline))
			{
				this.Content.Children.Clear();
				return;
			}
			foreach (string line in _msgline.Split('\n'))
			{
				StackPanel panel = new StackPanel
				{
					Orientation = Orientation.Horizontal
				};
				OutputLine(line, panel);

				this.Content.Children.Add(panel);
			}
		}
	}
}
