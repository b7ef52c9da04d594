/*
 * User control whose constructor only loads its XAML-defined content; it holds no logic of its
 * own.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_Gensen
{
    /// <summary>
    /// FormLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class FormLayer : UserControl
    {

        public FormLayer()
        {
            InitializeComponent();
        }

    }
}
