using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }
    }
}
