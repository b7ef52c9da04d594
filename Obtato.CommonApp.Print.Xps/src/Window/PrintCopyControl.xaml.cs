/*
 * Lets the user enter the number of copies in a text box and keeps that count in step with the
 * current writer's device info. PrintCopy accepts only values of 1 or more, pushes them to the
 * device and reads back what the device kept. The text box handlers colour the box while the user
 * types and commit or revert the text when focus leaves. InitControl loads the count from the
 * writer after a 帳票 is chosen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// 印刷枚数設定コントロール
    /// </summary>
    public partial class PrintCopyControl : PrintControlBase
    {
        /// <summary>
        /// Shared by all instances; used as the background for valid input in the KaikeiShinkoku
        /// style.
        /// </summary>
        private static readonly Brush NumBoxBrush
            = new SolidColorBrush(Color.FromRgb(255, 255, 181));

        /// <summary>
        /// 印刷枚数
        /// </summary>
        public int PrintCopy
        {
            get { return _printCopy; }
            set
            {
                // 印刷枚数指定は1枚以上
                if (value >= 1)
                {
                    this._printCopy = value;
                    // 出力デバイス側で反映された枚数を保持する
                    if (CurrentWriter != null && CurrentWriter.OutputDeviceInfo != null)
                    {
                        // The device may adjust the count, so the value is read back and the
                        // control keeps the one the device holds.
                        CurrentWriter.OutputDeviceInfo.Copy = this._printCopy;
                        this._printCopy = CurrentWriter.OutputDeviceInfo.Copy;
                    }
                }
                // The text box is rewritten even when the value was rejected, so a value below 1
                // makes it show the last accepted count again. For example, setting 0 while the
                // count is 3 keeps 3 and shows "3".
                PrintCopyTextBox.Text = this._printCopy.ToString();
            }
        }
        private int _printCopy = 1;
        
        /// <summary>
        /// Passes null to the base, so this control gets its own unshared context.
        /// </summary>
        public PrintCopyControl()
            : base(null)
        {
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="incontext"></param>
        public PrintCopyControl(IPrintControlContext incontext)
            : base(incontext)
        {
            InitializeComponent();
        }

        /// <summary>
        /// 帳票選択による枚数情報初期化
        /// </summary>
        public void InitControl()
        {
            System.Drawing.Printing.PrintDocument doc =
                new System.Drawing.Printing.PrintDocument();
            if (CurrentWriter != null)
            {
                doc.PrinterSettings.PrinterName = CurrentWriter.FullName;
                // With no device info the count becomes 1; with no writer nothing changes. Going
                // through PrintCopy also writes the count back to the device info.
                PrintCopy = CurrentWriter.OutputDeviceInfo != null ? CurrentWriter.OutputDeviceInfo.Copy : 1;
            }
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            int tmpValue = 0;

            // In the KaikeiShinkoku style the box is made transparent when it loses focus, and
            // TextBox_GotFocus makes it visible again.
            if (ControlStyle == ControlStyleMode.KaikeiShinkoku)
            {
                PrintCopyTextBox.Opacity = 0.0;
            }
            else
            {
                PrintCopyTextBox.Opacity = 1.0;
            }

            // Any integer is handed to PrintCopy, which rejects values below 1. For example, both
            // "-2" and "abc" end with the box showing the previous count.
            if (Int32.TryParse(PrintCopyTextBox.Text, out tmpValue))
            {
                PrintCopy = tmpValue;
            }
            else
            {
                // Assigning the current value to itself runs the setter only to rewrite the text
                // box with the last valid count.
                PrintCopy = PrintCopy;
            }
        }

        private bool TryValue(string text, out int value)
        {
            return Int32.TryParse(text, out value) && value > 0;
        }
        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox textBox = sender as TextBox;

            Brush normalBrush;

            if (this.ControlStyle == ControlStyleMode.KaikeiShinkoku)
            {
                normalBrush = NumBoxBrush;
            }
            else
            {
                normalBrush = System.Windows.Media.Brushes.White;
            }

            if (textBox != null)
            {
                int tmpValue;
                // The background shows validity while the user types: a positive integer gets the
                // style's normal brush and anything else gets MistyRose. The value itself is
                // committed only on LostFocus.
                textBox.Background = this.TryValue(textBox.Text, out tmpValue) ?
                    normalBrush : System.Windows.Media.Brushes.MistyRose;
            }
        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
                textBox.Opacity = 1;
        }

    }
}
