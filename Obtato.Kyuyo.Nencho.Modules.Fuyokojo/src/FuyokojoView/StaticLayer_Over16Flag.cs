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
    /// StaticLayer_Over16Flag.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer_Over16Flag : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the StaticLayer_Over16Flag class.
        /// </summary>
        public StaticLayer_Over16Flag()
        {
            // Builds the over-16 marker layout from its XAML. It must run before use, because the
            // marker's elements and bindings exist only after it.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="fuyou">The fuyou.</param>
        public void BindData(FuyokojoModel fuyou)
        {
            // The marker binds to fuyou.BindData, inherited by children. A null fuyou throws, and
            // calling again with a new model updates the marker's shown state.
            this.DataContext = fuyou.BindData;
        }
    }
}
