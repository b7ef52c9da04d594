/*
 * Lets the user edit the top and left print margins in millimetres. The lower bound comes from the
 * current writer's printable-area origin and the upper bound is 100. InitControl must run first:
 * it derives the minimums, loads stored values through ReadMargin and fills the labels and text
 * boxes. Each text box's lost-focus handler checks its input against those bounds, and on a real
 * change MarginChanged copies both margins into the base class's CurrentUpperMargin and
 * CurrentLeftMargin and raises UpdatePreview. UpdateXdocumentSetting, hooked to the base
 * UpdateSetting event, writes the Current values into Xdoc under the current 帳票, 書式 and printer
 * name, and creates any missing elements.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// PrintMarginControl.xaml の相互作用ロジック
    /// </summary>
    public partial class PrintMarginControl : PrintControlBase
    {
        /// <summary>
        /// Last accepted margins in millimetres. They change only through InitControl or a valid
        /// lost-focus edit, and the lost-focus handlers restore the text boxes from them.
        /// </summary>
        public double UpperMargin { get; private set; }
        public double LeftMargin { get; private set; }

        public event Action UpdatePreview;

        /// <summary>
        /// Lower bounds set by InitControl. Both stay 0 until it runs, and they also stay 0 when
        /// there is no current writer.
        /// </summary>
        private double UpperMinimum { get; set; }
        private double LeftMinimum { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="incontex"></param>
        public PrintMarginControl(IPrintControlContext incontex)
            : base(incontex)
        {
            InitializeComponent();
            // Hooks the XML writer to the base class's UpdateSetting event, so that stored
            // settings follow CurrentUpperMargin and CurrentLeftMargin whenever that event is
            // raised.
            UpdateSetting += UpdateXdocumentSetting;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PrintMarginControl()
            : this(null)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="incontext"></param>
        /// <param name="path"></param>
        /// <param name="defaultSettingPath"></param>
        public PrintMarginControl(IPrintControlContext incontext, string path, string defaultSettingPath)
            : base(incontext, path, defaultSettingPath)
        {
            InitializeComponent();
            UpdateSetting += UpdateXdocumentSetting;
        }

        public void InitControl()
        {
            var writer = this.CurrentWriter;
            double minTop = 0;
            double minLeft = 0;

            if (writer != null)
            {
                // The origin is converted from pixels to millimetres and rounded down to one
                // decimal, e.g. 4.23 mm becomes 4.2.
                var origin = writer.PageImageableOrigin;
                minTop = PrintPage.PxToMm(origin.Y);
                minLeft = PrintPage.PxToMm(writer.PageImageableOrigin.X);
                minTop = Math.Floor(minTop * 10) / 10;
                minLeft = Math.Floor(minLeft * 10) / 10;
            }

            // The labels show the accepted range, such as (4.2～100.0).
            this.UpperTextBlock.Text = string.Format("({0:F1}～100.0)", minTop);
            this.LeftTextBlock.Text = string.Format("({0:F1}～100.0)", minLeft);

            UpperMinimum = minTop;
            LeftMinimum = minLeft;

            // Any exception from ReadMargin is swallowed, so the range checks below run on
            // whatever CurrentUpperMargin and CurrentLeftMargin already hold.
            try
            {
                ReadMargin();
            }
            catch
            {

            }

            // An out-of-range stored value is reset to the minimum rather than clamped, so a
            // stored 120 becomes e.g. 4.2, not 100.
            if (this.CurrentUpperMargin < UpperMinimum || this.CurrentUpperMargin > 100 )
            {
                this.CurrentUpperMargin = UpperMinimum;
            }

            if (this.CurrentLeftMargin < LeftMinimum || this.CurrentLeftMargin > 100)
            {
                this.CurrentLeftMargin = LeftMinimum;
            }

            // Seeds the last-accepted values that the lost-focus handlers compare against and fall
            // back to.
            UpperMargin = this.CurrentUpperMargin;
            LeftMargin = this.CurrentLeftMargin;
            this.UpperTextBox.Text = string.Format("{0:F1}", UpperMargin);
            this.LeftTextBox.Text = string.Format("{0:F1}", LeftMargin);
        }

        /// <summary>
        /// 上余白のフォーカスが外れたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUpperMarginLostFocus(object sender, RoutedEventArgs e)
        {
            double upper;
            // Unparseable input and out-of-range input both end with eval false, which rewrites
            // the box with the last accepted margin, so typing 150 reverts to the previous text.
            var eval = double.TryParse(UpperTextBox.Text, out upper);

            if (eval)
            {
                if (upper >= UpperMinimum && upper <= 100)
                {
                    // An unchanged value raises nothing, and accepted text is kept as typed, not
                    // reformatted to one decimal.
                    if (UpperMargin != upper)
                    {
                        UpperMargin = upper;
                        MarginChanged();
                    }
                }
                else
                {
                    eval = false;
                }
            }

            if(!eval)
            {
                UpperTextBox.Text = string.Format("{0:F1}", UpperMargin);
            }
        }

        /// <summary>
        /// 左余白のフォーカスが外れたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLeftMarginLostFocus(object sender, RoutedEventArgs e)
        {
            double left;
            var eval = double.TryParse(LeftTextBox.Text, out left);

            if (eval)
            {
                // Same rules as the top margin, checked against LeftMinimum and 100 inclusive.
                if (left >= LeftMinimum && left <= 100)
                {
                    if (LeftMargin != left)
                    {
                        LeftMargin = left;
                        MarginChanged();
                    }
                }
                else
                {
                    //範囲外
                    eval = false;
                }
            }

            if(!eval)
            {
                LeftTextBox.Text = string.Format("{0:F1}", LeftMargin);
            }
        }

        /// <summary>
        /// 設定値が変更されたときの処理
        /// </summary>
        private void MarginChanged()
        {
            // Pushes both margins into the base class's state, which UpdateXdocumentSetting writes
            // out, before the preview is asked to redraw.
            CurrentUpperMargin = UpperMargin;
            CurrentLeftMargin = LeftMargin;

            if (UpdatePreview != null)
            {
                UpdatePreview();
            }
        }

        /// <summary>
        /// X文書の印刷設定項目を更新する
        /// </summary>
        private void UpdateXdocumentSetting()
        {
            // Margins are stored per printer name, so nothing is written without a current writer.
            if (CurrentWriter == null)
            {
                return;
            }

            try
            {
                // A null result from any lookup below makes the next dereference throw, which
                // sends control to the catch block to create the missing elements.
                var elemPrinter = (
                    from chohyo in Xdoc.Descendants("帳票")
                    where (string)chohyo.Attribute("帳票名") == CurrentChohyo
                    from syoshiki in chohyo.Elements("書式")
                    where (string)syoshiki.Attribute("書式名") == CurrentForm
                    select syoshiki
                    ).FirstOrDefault();

                // Records the current printer as the one selected for this 書式 even when its プリンター
                // element is absent and the next step throws.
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
                    // With no matching 帳票, a whole 帳票/書式/プリンター chain is appended under the 印刷設定
                    // element, and the new 帳票 also records CurrentForm as its 選択書式.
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

                    // When the 書式 already exists, only the プリンター element was missing, so a single
                    // one is appended and the 選択プリンター set in the try block stays.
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
