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
    /// StaticLayer_CompanyInfo.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer_CompanyInfo : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the StaticLayer_CompanyInfo class.
        /// </summary>
        public StaticLayer_CompanyInfo()
        {
            // Builds the company details layout from its XAML. This has to come before any binding
            // or named-element access, since those parts do not exist until it runs.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="fuyou">The fuyou.</param>
        public void BindData(FuyokojoModel fuyou)
        {
            // Company fields bind to fuyou.BindData through the inherited DataContext. A null
            // fuyou throws a NullReferenceException, and a later call swaps the shown data for the
            // new model.
            this.DataContext = fuyou.BindData;
        }
    }
}
