/*
 * Uses the same brush choice as the H28 model: IsColor and the left and right brushes are fixed in
 * the constructor from the form name.
 */
using System.Windows.Media;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4_H30
{
    /// <summary>
    /// A4単票帳票専用
    /// </summary>
    public class A4PrintFormModel
    {
        private Brush leftPageColor = new SolidColorBrush(Color.FromArgb(0xff, 0x1c, 0x86, 0xee));
        private Brush rightPageColor = new SolidColorBrush(Color.FromArgb(0xff, 0x52, 0xed, 0x41));
        private Brush monoColor = new SolidColorBrush(Color.FromArgb(0xff, 0x00, 0x00, 0x00));

        /// <summary>
        /// for xaml
        /// </summary>
        public A4PrintFormModel() { }

        public A4PrintFormModel(string formName)
        {
            // The cases test the H28 KyuyoShiharai names. So the H30 form's name, and any other
            // string, leave IsColor false and both brushes black.
            switch (formName)
            {
                case "H28A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ":
                    IsColor = false;
                    break;
                case "H28A4単票_普通紙給与支払報告書(個人別明細書)_カラー":
                    IsColor = true;
                    break;
            }
            LeftPageBrush = IsColor ? leftPageColor : monoColor;
            RightPageBrush = IsColor ? rightPageColor : monoColor;
        }

        /// <summary>
        /// カラーか
        /// </summary>
        public bool IsColor { get; private set; }

        /// <summary>
        /// 左ページカラー
        /// </summary>
        public Brush LeftPageBrush { get; private set; }

        /// <summary>
        /// 右ページカラー
        /// </summary>
        public Brush RightPageBrush { get; private set; }

    }
}
