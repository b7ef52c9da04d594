/*
 * Loads the static layer's XAML and lets callers recolor its year and number labels from an
 * A4PrintFormModel.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H28
{
    /// <summary>
    /// StaticLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 帳票を印刷するカラー設定にする
        /// </summary>
        /// <param name="model"></param>
        internal void SetPrintColor(A4PrintFormModel model)
        {
            // Left labels take LeftPageBrush and right labels take RightPageBrush, so in
            // monochrome all four labels are black.
            NendoLeftUpper.Foreground = model.LeftPageBrush;
            NendoRightUpper.Foreground = model.RightPageBrush;
            NenchoNumberLeftUpper.Foreground = model.LeftPageBrush;
            NenchoNumberRightUpper.Foreground = model.RightPageBrush;
        }
    }
}
