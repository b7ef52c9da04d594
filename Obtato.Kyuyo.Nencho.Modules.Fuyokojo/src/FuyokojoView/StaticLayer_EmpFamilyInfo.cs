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
    /// StaticLayer_EmpFamilyInfo.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer_EmpFamilyInfo : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Initializes a new instance of the StaticLayer_EmpFamilyInfo class.
        /// </summary>
        public StaticLayer_EmpFamilyInfo()
        {
            // Creates the employee and family layout from its XAML. Nothing on this layer can show
            // data until this call has built its elements.
            InitializeComponent();
        }

        /// <summary>
        /// Binds the data.
        /// </summary>
        /// <param name="fuyou">The fuyou.</param>
        public void BindData(FuyokojoModel fuyou)
        {
            // The employee and family fields read from fuyou.BindData, which children inherit.
            // Passing null throws, and rebinding with another model refreshes every field on this
            // layer.
            this.DataContext = fuyou.BindData;
        }
    }
}
