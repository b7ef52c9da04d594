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
    /// StaticLayer_YE_Year.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer_YE_Year : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the StaticLayer_YE_Year class.
        /// </summary>
        public StaticLayer_YE_Year()
        {
            // Builds the tax year layout from its XAML. It must run before data is bound, because
            // the elements the bindings target are created here.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="fuyou">The fuyou.</param>
        public void BindData(FuyokojoModel fuyou)
        {
            // The tax year display resolves against fuyou.BindData through the inherited
            // DataContext. A null fuyou throws, and rebinding replaces the year shown.
            this.DataContext = fuyou.BindData;
        }
    }
}
