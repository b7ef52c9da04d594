/*
 * Code-behind for the A4 static layer. It loads its XAML and lets a form recolor its two upper
 * text elements from an A4PrintFormModel.
 */
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4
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
        /// Call this only after construction, once NendoLeftUpper and NendoRightUpper exist; a
        /// model built without arguments sets both foregrounds to null.
        /// </summary>
        internal void SetPrintColor(A4PrintFormModel model)
        {
            this.NendoLeftUpper.Foreground = model.LeftUpperBrush;
            this.NendoRightUpper.Foreground = model.RightUpperBrush;
        }
    }
}
