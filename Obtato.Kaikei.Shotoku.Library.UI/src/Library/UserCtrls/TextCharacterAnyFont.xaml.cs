/*
 * Shows one character of the text held by the nearest TextGroup ancestor in the visual tree. On
 * load it finds that group and then picks its character from the group's text, using this
 * control's index, the group's length and its alignment.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
	/// <summary>
	/// TextCharacterAnyFont.xaml の相互作用ロジック
	/// </summary>

	public partial class TextCharacterAnyFont : UserControl
	{
		public static readonly DependencyProperty CharacterProperty = DependencyProperty.Register(
			"Character", typeof(string), typeof(TextCharacterAnyFont),
			new UIPropertyMetadata(null));

		protected TextGroup _group = null;

		public string Character
		{
			get { return (string)GetValue(CharacterProperty); }
			set { SetValue(CharacterProperty, value); }
		}

		public TextCharacterAnyFont()
		{
			InitializeComponent();

			this.Character = null;

			// データコンテキストをインスタンスそのものにセットします。
			this.textBlock.DataContext = this;
		}

		protected void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			_group = GetGroup();
			ShowCharacter();
		}

		/// <summary>
		/// 文字（列）設定を更新する
		/// </summary>
		public void UpdateValue()
		{
			ShowCharacter();
		}

		/// <summary>
		/// 文字（列）の設定からこのコントロールに設定する文字を決定する
		/// </summary>
		protected void ShowCharacter()
		{
			string group = null;
			TextAlignment alignment = TextAlignment.Right;
			int length = 0;
			if (_group != null) {
				group = _group.Text;
				alignment = _group.Alignment;
				length = _group.Length;
			}
			if (group == null) {
				this.Character = string.Empty; // NOTE: Label を null にしてはいけない
				return;
			}
			int next = TextGroup.GetIndex(this);
			if (next < 0) {
				return;
			}
			switch (alignment) {
			case TextAlignment.Left: // do nothing
				break;
			// Right alignment shifts the index so the text ends at the last slot: with length 5
			// and text "123", next drops by 2, so index 2 shows "1", index 4 shows "3", and
			// indices 0 and 1 fall out of range and stay null.
			case TextAlignment.Right:
				next -= length - group.Length;
				break;
			default: return; // 表示しない
			}
			this.Character = null; // 表示文字未定義
			if (0 <= next && next < group.Length) {
				this.Character = group.Substring(next, 1);
				this.textBlock.VerticalAlignment = VerticalAlignment.Bottom;
			}
		}

		/// <summary>
		/// Walks up the visual tree from this control and returns null when no ancestor is a
		/// TextGroup, which makes ShowCharacter set an empty string.
		/// </summary>
		protected TextGroup GetGroup()
		{
			DependencyObject child = this;
			DependencyObject parent = null;
			do {
				parent = VisualTreeHelper.GetParent(child);
				if (parent is TextGroup) {
					return parent as TextGroup;
				}
				child = parent;
			} while (parent != null);

			return null;
		}
	}
}
