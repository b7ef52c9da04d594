/*
 * Code-behind for a user control whose content lives wholly in its markup; the constructor only
 * loads that markup and adds no behaviour.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Windows.Controls;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
	/// <summary>
	/// MynumberIchiranGrid.xaml の相互作用ロジック
	/// </summary>
	[ComVisible(false)]
	[SuppressMessage("Microsoft.Design", "CA1063", Justification = "複数の継承先と死後の作成者に同一実装を強いるものではない")]
	public partial class MynumberIchiranGrid : UserControl
	{
		/// <summary>
		/// MynumberIchiranGrid のインスタンスを初期化します。
		/// </summary>
		public MynumberIchiranGrid()
		{
			this.InitializeComponent();
		}
	}
}
