/*
 * Holds the brushes the A4 pages draw their two upper marks with. The bool constructor picks
 * either two distinct opaque brushes or one opaque black brush for both, and also records IsColor.
 * Its setters are private, so these values are fixed once construction ends.
 */
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4
{
    public class A4PrintFormModel
    {
        private Brush leftUpperColor = new SolidColorBrush(Color.FromArgb(255, 28, 134, 238));
        private Brush rightUpperColor = new SolidColorBrush(Color.FromArgb(255, 82, 237, 65));
        private Brush monoColor = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0));

        /// <summary>
        /// The parameterless constructor leaves IsColor false and both brushes null.
        /// </summary>
        public A4PrintFormModel() { }

        public A4PrintFormModel(bool isColor)
        {
            IsColor = isColor;
            // For example, new A4PrintFormModel(false) makes LeftUpperBrush and RightUpperBrush
            // the same monoColor instance.
            LeftUpperBrush = isColor ? leftUpperColor : monoColor;
            RightUpperBrush = isColor ? rightUpperColor : monoColor;
        }

        public bool IsColor { get; private set; }

        public Brush LeftUpperBrush { get;  private set; }

        public Brush RightUpperBrush { get;  private set; }
    }
}
