using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.DispRender
{
    /// <summary>
    /// Colours of the A4 single-sheet forms: the colour salary payment report prints its left and
    /// right pages in blue and green; the monochrome one, and any other form name, in black.
    /// </summary>
    public class A4PrintFormModel
    {
        private Brush leftPageColor = new SolidColorBrush(Color.FromArgb(0xff, 0x1c, 0x86, 0xee));
        private Brush rightPageColor = new SolidColorBrush(Color.FromArgb(0xff, 0x52, 0xed, 0x41));
        private Brush monoColor = new SolidColorBrush(Color.FromArgb(0xff, 0x00, 0x00, 0x00));

        public A4PrintFormModel(string formName)
        {
            IsColor = formName == "A4単票_普通紙給与支払報告書(個人別明細書)_カラー";
            LeftPageBrush = IsColor ? leftPageColor : monoColor;
            RightPageBrush = IsColor ? rightPageColor : monoColor;
        }

        public bool IsColor { get; private set; }

        public Brush LeftPageBrush { get; private set; }

        public Brush RightPageBrush { get; private set; }
    }
}
