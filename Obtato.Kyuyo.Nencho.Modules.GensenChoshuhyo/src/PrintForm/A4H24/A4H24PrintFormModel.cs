/*
 * Supplies the print brushes for the form's upper-left and upper-right fields. The colour
 * constructor picks a blue and a green brush; in the monochrome case both fields share one black
 * brush.
 */
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4H24 {
    /// <summary>
    /// A4単票の印刷文字色
    /// </summary>
    public class A4H24PrintFormModel {
        private Brush leftUpperColor = new SolidColorBrush(Color.FromArgb(255, 28, 134, 238));
        private Brush rightUpperColor = new SolidColorBrush(Color.FromArgb(255, 82, 237, 65));
        private Brush monoColor = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));

        /// <summary>
        /// Leaves IsColor false and both brushes null.
        /// </summary>
        public A4H24PrintFormModel() {
        }

        public A4H24PrintFormModel(bool isColor) {
            IsColor = isColor;
            LeftUpperBrush = isColor ? leftUpperColor : monoColor;
            RightUpperBrush = isColor ? rightUpperColor : monoColor;
        }

        public bool IsColor { get; private set; }

        public Brush LeftUpperBrush { get; private set; }

        public Brush RightUpperBrush { get; private set; }
    }
}
