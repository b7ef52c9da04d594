/*
 * Code-behind for the mask layer: it loads its markup and, through BindData, holds a reference to
 * a HaigushaViewModel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// MaskLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class MaskLayer : UserControl
    {
        HaigushaViewModel _viewModel;

        public MaskLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only stores the reference. Unlike InputLayer.BindData, it sets no DataContext.
        /// </summary>
        public void BindData(HaigushaViewModel viewModel)
        {
            this._viewModel = viewModel;
        }

      
    }
}
