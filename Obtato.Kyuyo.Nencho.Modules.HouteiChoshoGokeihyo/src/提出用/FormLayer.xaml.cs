/*
 * Code-behind for a WPF user control whose data context is a new form-layer model, passed true,
 * created on construction.
 */
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {
        #region public

        public FormLayer()
        {
            this.InitializeComponent();
            // Set after InitializeComponent, so bindings resolve against this model.
            this.DataContext = new HouteiChoshoGoukeihyoFormLayerModel(true);
        }

        #endregion
    }
}
