using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 入力ボックスのベース。入力の流れを決め、各ボックスは値の検査・確定・整形を受け持つ。
    /// <list type="bullet">
    /// <item>フォーカスを得たとき：FormatText(true)（入力用の形）にして全選択する。</item>
    /// <item>文字が変わるたび：CheckValue(false) の結果を IsError にする。</item>
    /// <item>フォーカスを失ったとき（確定）：空なら GetDefaultText() を入れ、CheckValue(false) が偽なら
    /// CheckValue(true) で直し、SetValue() で値を確定し、FormatText(false)（表示用の形）にする。</item>
    /// </list>
    /// </summary>
    public abstract class TextBase : TextBox
    {
        private static readonly DependencyPropertyKey IsErrorPropertyKey =
            DependencyProperty.RegisterReadOnly("IsError", typeof(bool), typeof(TextBase), new FrameworkPropertyMetadata(false));

        /// <summary>今の文字列が検査に通らないとき true</summary>
        public static readonly DependencyProperty IsErrorProperty = IsErrorPropertyKey.DependencyProperty;

        /// <summary>空のときに薄く示す文字列</summary>
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(string), typeof(TextBase), new FrameworkPropertyMetadata(null, OnWatermarkChanged));

        /// <summary>Visibility が Visible でないとき透かし文字列を出さない</summary>
        public static readonly DependencyProperty HideWatermarkIfVisibilityIsHiddenProperty =
            DependencyProperty.Register("HideWatermarkIfVisibilityIsHidden", typeof(bool), typeof(TextBase), new FrameworkPropertyMetadata(true, OnWatermarkChanged));

        private WatermarkAdorner _watermark;

        protected TextBase()
        {
            Loaded += (s, e) => UpdateWatermark();
            IsVisibleChanged += (s, e) => UpdateWatermark();
        }

        public bool IsError
        {
            get { return (bool)GetValue(IsErrorProperty); }
            private set { SetValue(IsErrorPropertyKey, value); }
        }

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public bool HideWatermarkIfVisibilityIsHidden
        {
            get { return (bool)GetValue(HideWatermarkIfVisibilityIsHiddenProperty); }
            set { SetValue(HideWatermarkIfVisibilityIsHiddenProperty, value); }
        }

        #region 派生クラスが受け持つ処理

        /// <summary>
        /// 今の文字列を検査する。bCorrect が true なら直せるところを直す。
        /// </summary>
        /// <returns>文字列が（直した後で）受け付けられるか</returns>
        protected abstract bool CheckValue(bool bCorrect);

        /// <summary>
        /// 文字列から値を確定する。
        /// </summary>
        protected abstract void SetValue();

        /// <summary>
        /// 空のまま確定したときに入れる文字列。
        /// </summary>
        protected abstract string GetDefaultText();

        /// <summary>
        /// 文字列を整形する。bShort が true なら入力用の短い形、false なら表示用の形。
        /// </summary>
        protected abstract void FormatText(bool bShort);

        #endregion

        /// <summary>
        /// 入力を確定する（フォーカスを失ったときと同じ処理）。
        /// </summary>
        protected void Commit()
        {
            if (string.IsNullOrEmpty(Text))
            {
                string text = GetDefaultText();
                if (!string.IsNullOrEmpty(text))
                {
                    Text = text;
                }
            }
            if (!CheckValue(false))
            {
                CheckValue(true);
            }
            SetValue();
            FormatText(false);
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (IsReadOnly)
            {
                return;
            }
            FormatText(true);
            if (SelectsAllOnFocus())
            {
                // マウスのクリックで選択が解かれないよう、入力処理の後に選択する
                Dispatcher.BeginInvoke(DispatcherPriority.Input, new Action(() =>
                {
                    if (IsKeyboardFocused) SelectAll();
                }));
            }
            UpdateWatermark();
        }

        /// <summary>
        /// フォーカスを得たとき全選択するか。既定は文字があるとき。
        /// </summary>
        protected virtual bool SelectsAllOnFocus()
        {
            return !string.IsNullOrEmpty(Text);
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            if (!IsReadOnly)
            {
                Commit();
            }
            UpdateWatermark();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            IsError = !CheckValue(false);
            if (_watermark != null)
            {
                _watermark.InvalidateVisual();
            }
        }

        private static void OnWatermarkChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var box = d as TextBase;
            if (box != null)
            {
                box.UpdateWatermark();
            }
        }

        private void UpdateWatermark()
        {
            if (_watermark == null && !string.IsNullOrEmpty(Watermark))
            {
                AdornerLayer layer = AdornerLayer.GetAdornerLayer(this);
                if (layer == null)
                {
                    return;
                }
                _watermark = new WatermarkAdorner(this);
                layer.Add(_watermark);
            }
            if (_watermark != null)
            {
                _watermark.InvalidateVisual();
            }
        }

        /// <summary>
        /// 空で、フォーカスがないとき、透かし文字列を描く
        /// </summary>
        private sealed class WatermarkAdorner : Adorner
        {
            private readonly TextBase _box;

            internal WatermarkAdorner(TextBase box) : base(box)
            {
                _box = box;
                IsHitTestVisible = false;
            }

            protected override void OnRender(DrawingContext dc)
            {
                if (!string.IsNullOrEmpty(_box.Text) || _box.IsKeyboardFocused || string.IsNullOrEmpty(_box.Watermark))
                {
                    return;
                }
                if (_box.HideWatermarkIfVisibilityIsHidden && !_box.IsVisible)
                {
                    return;
                }
                var text = new FormattedText(_box.Watermark, CultureInfo.CurrentCulture, _box.FlowDirection,
                    new Typeface(_box.FontFamily, _box.FontStyle, _box.FontWeight, _box.FontStretch), _box.FontSize, Brushes.Gray);
                double x = _box.BorderThickness.Left + _box.Padding.Left + 2;
                if (_box.TextAlignment == TextAlignment.Right)
                {
                    x = Math.Max(x, _box.ActualWidth - _box.BorderThickness.Right - _box.Padding.Right - 2 - text.Width);
                }
                double y = Math.Max(0, (_box.ActualHeight - text.Height) / 2);
                dc.DrawText(text, new Point(x, y));
            }
        }
    }
}
