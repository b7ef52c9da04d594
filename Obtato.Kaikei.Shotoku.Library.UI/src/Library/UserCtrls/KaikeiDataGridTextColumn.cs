/*
 * Defines a grid column for text that shows each cell in a plain TextBlock and edits it in a
 * LimitTextBox, which receives the column's length, code-rule, default-text and watermark
 * settings. Both elements are bound with the column's own Binding object as given, so its mode and
 * other options apply unchanged. The editor receives the column's IME attached settings and takes
 * focus when it loads.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Windows.Controls;
using DataGridCell = Microsoft.Windows.Controls.DataGridCell;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    public class KaikeiDataGridTextColumn : KaikeiDataGridColumn
    {
        #region プロパティ

        /// <summary>
        /// チェックの桁数 (最大13桁)
        /// </summary>
        public int CheckLength
        {
            get { return (int)GetValue(CheckLengthProperty); }
            set { SetValue(CheckLengthProperty, value); }
        }

        /// <summary>
        /// 初期値
        /// </summary>
        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

        /// <summary>
        /// コードの規定
        /// </summary>
        public CodeCheck CodeCheck
        {
            get { return (CodeCheck)GetValue(CodeCheckProperty); }
            set { SetValue(CodeCheckProperty, value); }
        }

        /// <summary>
        /// 長さの規定
        /// </summary>
        public LengthCheck LengthCheck
        {
            get { return (LengthCheck)GetValue(LengthCheckProperty); }
            set { SetValue(LengthCheckProperty, value); }
        }

        /// <summary>
        /// 透かし文字列
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        #endregion

        #region プロパティ定義

        /// <summary>
        /// Defaults to 0 here, unlike the numeric column's 12.
        /// </summary>
        public static readonly DependencyProperty CheckLengthProperty =
            DependencyProperty.Register(nameof(CheckLength), typeof(int), typeof(KaikeiDataGridTextColumn), new UIPropertyMetadata(0));

        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register(nameof(DefaultText), typeof(string), typeof(KaikeiDataGridTextColumn), new UIPropertyMetadata(null));

        public static readonly DependencyProperty CodeCheckProperty =
            DependencyProperty.Register(nameof(CodeCheck), typeof(CodeCheck), typeof(KaikeiDataGridTextColumn), new UIPropertyMetadata(CodeCheck.None));

        public static readonly DependencyProperty LengthCheckProperty =
            DependencyProperty.Register(nameof(LengthCheck), typeof(LengthCheck), typeof(KaikeiDataGridTextColumn), new UIPropertyMetadata(LengthCheck.None));

        /// <summary>
        /// No metadata is passed, so the default is null and no watermark is shown unless a column
        /// sets one.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(KaikeiDataGridTextColumn));

        #endregion

        /// <summary>
        /// The display element applies none of the check settings; it only shows the bound text
        /// with a 4-unit margin.
        /// </summary>
        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var textBlock = new TextBlock { Margin = new Thickness(4) };
            BindingOperations.SetBinding(textBlock, TextBlock.TextProperty, this.Binding);

            return textBlock;
        }

        /// <summary>
        /// Runs each time a cell enters edit mode. The column settings are copied into the new
        /// LimitTextBox by value, so changes made later affect only editors built after them.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            var textBox = new LimitTextBox
            {
                DefaultText = this.DefaultText,
                CheckLength = this.CheckLength,
                CodeCheck = this.CodeCheck,
                LengthCheck = this.LengthCheck,
                Watermark = this.Watermark
            };

            // As in the numeric column, IME attached values set on the column are copied to the
            // editor, because the column itself is not in the visual tree.
            var mode = ImeControl.GetMode(this);
            var useIme = ImeControl.GetUseIme(this);
            var useRoman = ImeControl.GetUseRoman(this);
            ImeControl.SetMode(textBox, mode);
            ImeControl.SetUseIme(textBox, useIme);
            ImeControl.SetUseRoman(textBox, useRoman);

            // Binds through the column's Binding object itself, so whether edits are written back
            // depends on that Binding's mode rather than on anything set here.
            BindingOperations.SetBinding(textBox, TextBox.TextProperty, this.Binding);

            // Focus is requested on Loaded, once the box is in the visual tree, so typing goes
            // into it as soon as the cell switches to editing.
            textBox.Loaded += (s, e) => textBox.Focus();

            return textBox;
        }
    }
}
