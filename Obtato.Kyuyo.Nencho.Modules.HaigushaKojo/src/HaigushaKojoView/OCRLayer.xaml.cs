/*
 * Code-behind for the OCR layer: it only loads the markup in OCRLayer.xaml and has no handlers or
 * state of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

using Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.HaigushaKojoView
{
    /// <summary>
    /// OCRLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class OCRLayer : UserControl
    {
        public OCRLayer()
        {
            InitializeComponent();
        }
    }
}
