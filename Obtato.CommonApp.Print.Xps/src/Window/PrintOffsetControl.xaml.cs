/*
 * Lets the user shift the top and left print offsets by typing into two text boxes or clicking
 * step buttons. The UpperMargin and LeftMargin properties read and write the base class's
 * CurrentUpperMargin and CurrentLeftMargin directly, raise UpdatePreview on a real change and
 * always reformat their text box to one decimal. InitControl loads stored values with ReadMargin
 * and must run before the boxes show them. TryValue is shared by the lost-focus handler, which
 * commits values, and the text-changed handler, which only colours the box.
 * UpdateXdocumentSetting, hooked to the base UpdateSetting event, stores the Current values in
 * Xdoc per 帳票, 書式 and printer name.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using System.Windows.Controls;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// PrintOffsetControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintOffsetControl : PrintControlBase
    {
        public double UpperMargin
        {
            get
            {
                return this.CurrentUpperMargin;
            }
            set
            {
                // A change is accepted only if it lies strictly between -1000 and 1000, so 999.5 +
                // 1 = 1000.5 is refused and the box shows 999.5 again. The text box is rewritten
                // in every case, so assigning the current value to itself just refreshes the text.
                if ( CurrentUpperMargin != value && value < 1000 && value > -1000)
                {
                    this.CurrentUpperMargin = value;
                    if (UpdatePreview != null)
                    {
                        UpdatePreview();
                    }
                }
                this.UpperTextBox.Text = string.Format("{0:F1}", this.CurrentUpperMargin);
            }
        }

        public double LeftMargin
        {
            get
            {
                return this.CurrentLeftMargin;
            }
            set
            {
                // Same rules as UpperMargin, applied to the left offset and its text box.
                if (CurrentLeftMargin != value && value < 1000 && value > -1000)
                {
                    this.CurrentLeftMargin = value;
                    if (UpdatePreview != null)
                    {
                        UpdatePreview();
                    }
                }
                this.LeftTextBox.Text = string.Format("{0:F1}", this.CurrentLeftMargin);
            }
        }

        public event Action UpdatePreview;

        public PrintOffsetControl(IPrintControlContext incontext)
            : base(incontext)
        {
            InitializeComponent();
            // Subscribes the XML writer so that stored settings follow the Current values whenever
            // the base class raises UpdateSetting.
            UpdateSetting += UpdateXdocumentSetting;
        }

        public PrintOffsetControl()
            : this(null)
        {
        }

        public void InitControl()
        {
            try
            {
                // Any exception from ReadMargin is swallowed, and the boxes then show whatever the
                // Current values already hold.
                ReadMargin();
            }
            catch
            {

            }

            // Self-assignment: the values are equal, so no range check or UpdatePreview happens,
            // and both text boxes are only rewritten, even for a stored value outside ±1000.
            UpperMargin = this.CurrentUpperMargin;
            LeftMargin = this.CurrentLeftMargin;
        }

        #region Event handlers

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Buttons are told apart by their Content string. Non-string content, or content other
            // than "3" to "6", is ignored.
            var button = sender as Button;
            if (button != null)
            {
                var text = button.Content as string;
                if (text != null)
                {
                    switch (text)
                    {
                        case "3":
                            // "3" and "4" step the left offset by -1 and +1, and "5" and "6" step
                            // the top offset. Each step goes through the property setter and its
                            // range check.
                            this.LeftMargin -= 1;
                            break;
                        case "4":
                            this.LeftMargin += 1;
                            break;
                        case "5":
                            this.UpperMargin -= 1;
                            break;
                        case "6":
                            this.UpperMargin += 1;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// -1000から1000までの値の入力を受け付ける。
        /// 小数点第2位以下の値は第1位以下に切り捨てる。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool TryValue(string text, out double value) 
        {
            // The range is checked before truncating, so 999.95 is refused even though it would
            // truncate to 999.9. The int cast truncates toward zero, so 12.37 gives 12.3 and
            // -12.37 gives -12.3. The value is still set when false is returned.
            if (double.TryParse(text, out value))
            {
                bool ret = (value <= 999.9 && value >= -999.9);
                int t = (int)(value * 10);
                value = (double)t / 10.0;

                return ret;
            }

            return false;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBox;
            if (box != null)
            {
                // In the KaikeiShinkoku style the box is invisible while not focused. GotFocus makes it
                // visible again.
                if (this.ControlStyle == ControlStyleMode.KaikeiShinkoku)
                {
                    box.Opacity = 0;
                }
                else
                {
                    box.Opacity = 1;
                }

                double value;
                // Valid input goes to the property that matches the box. Invalid input reassigns
                // that property's current value, whose setter rewrites the text, so "abc" reverts
                // to the last value.
                if (this.TryValue(box.Text, out value))
                {
                    if (box == this.UpperTextBox)
                    {
                        this.UpperMargin = value;
                    }
                    if (box == this.LeftTextBox)
                    {
                        this.LeftMargin = value;
                    }
                }
                else
                {
                    if (box == this.UpperTextBox)
                    {
                        this.UpperMargin = this.UpperMargin;
                    }
                    if (box == this.LeftTextBox)
                    {
                        this.LeftMargin = this.LeftMargin;
                    }
                }
            }

        }

        private void TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var box = sender as TextBox;
            if (box != null)
            {
                box.Opacity = 1;
            }
        }

        /// <summary>
        /// Shared by all instances. It is the background for valid input in the KaikeiShinkoku
        /// style.
        /// </summary>
        private static readonly Brush NumBoxBrush = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0xB5));

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            var box = sender as TextBox;

            Brush bgNormal;

            // The colour follows the same TryValue test that LostFocus applies, so a MistyRose box
            // means its text would be discarded when focus leaves.
            if (this.ControlStyle == ControlStyleMode.KaikeiShinkoku)
            {
                bgNormal = NumBoxBrush;
            }
            else
            {
                bgNormal = Brushes.White;
            }

            if (box != null)
            {
                double d;
                box.Background = this.TryValue(box.Text, out d) ? bgNormal : Brushes.MistyRose;
            }
        }
        #endregion
        /// <summary>
        /// Same lookup-then-create logic as PrintMarginControl: the offsets go into the 上余白 and 左余白
        /// attributes of the プリンター element whose name matches the current writer.
        /// </summary>
        private void UpdateXdocumentSetting()
        {
            // Offsets are stored per printer name, so nothing is written without a current writer.
            if (CurrentWriter == null)
            {
                return;
            }

            try
            {
                // Any null lookup makes a dereference throw, and the catch block then builds
                // whatever part of the 帳票/書式/プリンター chain is missing.
                var elemPrinter = (
                    from chohyo in Xdoc.Descendants("帳票")
                    where (string)chohyo.Attribute("帳票名") == CurrentChohyo
                    from syoshiki in chohyo.Elements("書式")
                    where (string)syoshiki.Attribute("書式名") == CurrentForm
                    select syoshiki
                    ).FirstOrDefault();

                elemPrinter.SetAttributeValue("選択プリンター", CurrentWriter.FullName);

                var elemMargin = (
                    from printer in elemPrinter.Elements("プリンター")
                    where (string)printer.Attribute("プリンター名") == CurrentWriter.FullName
                    select printer
                    ).FirstOrDefault();

                elemMargin.SetAttributeValue("上余白", CurrentUpperMargin);
                elemMargin.SetAttributeValue("左余白", CurrentLeftMargin);
            }
            catch
            {
                //プリンター余白の設定がない場合の処理
                var elemChohyo = (
                        from chohyo in Xdoc.Descendants("帳票")
                        where (string)chohyo.Attribute("帳票名") == CurrentChohyo
                        select chohyo
                        ).FirstOrDefault();

                //帳票指定がない場合
                if (elemChohyo == null)
                {
                    // Requires a 印刷設定 element at the document root. The new 帳票 also gets
                    // CurrentForm as its 選択書式.
                    Xdoc.Element("印刷設定").Add(new XElement("帳票",
                        new XAttribute("帳票名", CurrentChohyo),
                        new XAttribute("選択書式", CurrentForm),
                        new XElement("書式",
                            new XAttribute("書式名", CurrentForm),
                            new XAttribute("選択プリンター", CurrentWriter.FullName),
                            new XElement("プリンター",
                                new XAttribute("プリンター名", CurrentWriter.FullName),
                                new XAttribute("上余白", CurrentUpperMargin),
                                new XAttribute("左余白", CurrentLeftMargin)
                            )
                        )));
                }
                else //帳票指定はあるが、書式の印刷設定がない場合
                {
                    var elemForm = (
                        from syoshiki in elemChohyo.Elements("書式")
                        where (string)syoshiki.Attribute("書式名") == CurrentForm
                        select syoshiki
                        ).FirstOrDefault();

                    // A missing 書式 is added together with its own プリンター. Otherwise only the プリンター
                    // element is appended, and the 選択プリンター set in the try block stays.
                    if (elemForm == null)
                    {
                        elemChohyo.Add(new XElement("書式",
                            new XAttribute("書式名", CurrentForm),
                            new XAttribute("選択プリンター", CurrentWriter.FullName),
                            new XElement("プリンター",
                                new XAttribute("プリンター名", CurrentWriter.FullName),
                                new XAttribute("上余白", CurrentUpperMargin),
                                new XAttribute("左余白", CurrentLeftMargin)
                        )));
                    }
                    else
                    {
                        elemForm.Add(new XElement("プリンター",
                                new XAttribute("プリンター名", CurrentWriter.FullName),
                                new XAttribute("上余白", CurrentUpperMargin),
                                new XAttribute("左余白", CurrentLeftMargin))
                        );
                    }

                }
            }
        }
    }

}
