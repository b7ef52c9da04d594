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
    /// StaticLayer_MyNumberInfo.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer_MyNumberInfo : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the StaticLayer_MyNumberInfo class.
        /// </summary>
        public StaticLayer_MyNumberInfo()
        {
            // Builds the personal ID number layout from its XAML. It must run first so the
            // bindings and named elements exist when data is set.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="fuyou">The fuyou.</param>
        public void BindData(FuyokojoModel fuyou)
        {
            // ID number fields resolve against fuyou.BindData, which children inherit. A null
            // fuyou throws, and each call replaces the previous context for the whole layer.
            this.DataContext = fuyou.BindData;
        }
    }
}
