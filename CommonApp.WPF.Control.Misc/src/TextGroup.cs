using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 1文字ずつの枠（マイナンバーの桁など）に文字列を並べて示す。
    /// 中身（Content）がなければ Length 個（0 なら文字数分）の枠を自分で並べる。中身に置いた要素は
    /// 添付プロパティ Index で自分の枠の番号を持ち、Text・Alignment・Length から自分の文字を決める。
    /// Alignment が Right なら文字列を右の枠に寄せる。
    /// </summary>
    public class TextGroup : ContentControl
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(TextGroup), new FrameworkPropertyMetadata(null, OnLayoutChanged));

        public static readonly DependencyProperty AlignmentProperty =
            DependencyProperty.Register("Alignment", typeof(TextAlignment), typeof(TextGroup), new FrameworkPropertyMetadata(TextAlignment.Right, OnLayoutChanged));

        public static readonly DependencyProperty LengthProperty =
            DependencyProperty.Register("Length", typeof(int), typeof(TextGroup), new FrameworkPropertyMetadata(0, OnLayoutChanged));

        /// <summary>枠の番号（0 から）。番号のない要素は -1。</summary>
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.RegisterAttached("Index", typeof(int), typeof(TextGroup), new FrameworkPropertyMetadata(-1));

        private static readonly DependencyPropertyKey CellsPropertyKey =
            DependencyProperty.RegisterReadOnly("Cells", typeof(IList<string>), typeof(TextGroup), new FrameworkPropertyMetadata(new string[0]));

        /// <summary>自分で並べる枠それぞれの文字（テンプレートが使う）</summary>
        public static readonly DependencyProperty CellsProperty = CellsPropertyKey.DependencyProperty;

        static TextGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(TextGroup), new FrameworkPropertyMetadata(typeof(TextGroup)));
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public TextAlignment Alignment
        {
            get { return (TextAlignment)GetValue(AlignmentProperty); }
            set { SetValue(AlignmentProperty, value); }
        }

        public int Length
        {
            get { return (int)GetValue(LengthProperty); }
            set { SetValue(LengthProperty, value); }
        }

        public IList<string> Cells
        {
            get { return (IList<string>)GetValue(CellsProperty); }
        }

        public static int GetIndex(DependencyObject obj) { return (int)obj.GetValue(IndexProperty); }
        public static void SetIndex(DependencyObject obj, int value) { obj.SetValue(IndexProperty, value); }

        private static void OnLayoutChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var group = (TextGroup)d;
            string text = group.Text ?? string.Empty;
            int length = group.Length > 0 ? group.Length : text.Length;
            // 右寄せなら空いた枠の数だけずらす（枠5、"123" なら 3番目の枠から）
            int shift = group.Alignment == TextAlignment.Right ? length - text.Length : 0;
            var cells = new string[length];
            for (int i = 0; i < length; i++)
            {
                int at = i - shift;
                cells[i] = (at >= 0 && at < text.Length) ? text.Substring(at, 1) : string.Empty;
            }
            group.SetValue(CellsPropertyKey, cells);
        }
    }

    /// <summary>
    /// 金額・年度などの数字を右寄せで1桁ずつの枠に示す TextGroup
    /// </summary>
    public class AmountGroup : TextGroup
    {
        static AmountGroup()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AmountGroup), new FrameworkPropertyMetadata(typeof(AmountGroup)));
        }
    }
}
