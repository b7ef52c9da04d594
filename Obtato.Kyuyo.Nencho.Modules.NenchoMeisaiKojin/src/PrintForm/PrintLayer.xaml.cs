/*
 * User control for one half of the printed page. NenchoMeisaiKojinPage calls BindData to make a
 * print model this layer's DataContext, so the XAML bindings inside the layer read their values
 * from that model.
 */
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm
{
    /// <summary>
    /// PrintLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintLayer : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintLayer()
        {
            this.InitializeComponent();
        }

        /// <summary>
        ///  印刷モデルをバインド
        /// </summary>
        /// <param name="nenchoMeisaiKojinPrintModel"></param>
        internal void BindData(NenchoMeisaiKojinPrintModel nenchoMeisaiKojinPrintModel)
        {
            this.DataContext = nenchoMeisaiKojinPrintModel;
        }
    }
}
