using System.Windows.Controls;

namespace Obtato.Kaikei.Shotoku.UIModules.S_KabuJotoSt.View.Page2
{
    public partial class MaskLayer : UserControl
    {
        /// <summary>
        /// This layer only loads its markup.
        /// </summary>
        public MaskLayer()
        {
            InitializeComponent();
        }
    }
}
