using System.Windows;

namespace Obtato.Drive.Client.Presentation.View
{
    /// <summary>
    /// リンク付きメッセージボックス(表示内容とボタンはビューモデル HyperLinkMessageBoxViewModel が持つ)
    /// </summary>
    public partial class HyperLinkMessageBoxView : Window
    {
        public HyperLinkMessageBoxView()
        {
            InitializeComponent();
        }
    }
}
