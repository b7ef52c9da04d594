namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView
{
    using System.CodeDom.Compiler;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;

    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the StaticLayer class.
        /// </summary>
        public StaticLayer()
        {
            // Loads and builds this layer's XAML layout. It must run before the control is shown
            // or its named elements are used, or they stay unbuilt.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="fuyou">The fuyou.</param>
        public void BindData(FuyokojoModel fuyou)
        {
            // Every binding in the static page resolves against fuyou.BindData, and child elements
            // inherit it. A null fuyou throws here, and calling again rebinds to the new data.
            this.DataContext = fuyou.BindData;
        }
    }
}
