/*
 * Edits a print scale percentage that must lie in 50–150 and keeps it in the shared XML settings
 * document (base.Xdoc). Entries there are keyed by the current 帳票 name, 書式 name and printer full
 * name. InitControl loads the rate from that document, or from the presenter's form control when
 * no entry exists. Both InitControl and a changed value on focus loss ask the resolved
 * PrintViewPresenter to update its configuration. When the base raises UpdateSetting, the current
 * rate is written back, and any missing XML elements are created along the way.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Obtato.CommonApp.Print.Window;
using System.Xml.Linq;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls
{
	/// <summary>
	/// PrintScaleControl.xaml の相互作用ロジック<br />
	/// PrintOptionControl.xam
	/// </summary>
    [ComVisible(false)]
	public partial class KyuyoPrintScaleControl : PrintControlBase
    {
        #region Field

        /// <summary>
        /// Pale yellow; the normal background in Editable style.
        /// </summary>
        private static readonly Brush NumBoxBrush = new SolidColorBrush(Color.FromRgb(255, 255, 181));

        private KyuyoPrintFormControl _formControl = null;
        /// <summary>
        /// PrintViewPresenter is resolved from this container each time it is needed.
        /// </summary>
        private IUnityContainer localContainer = null;
        private double _scaleRate;
        #endregion

        #region Properties

        /// <summary>
        /// Percentage as a fraction, e.g. 80 becomes 0.8.
        /// </summary>
        public double Scale
        {
            get { return this.ScaleRate / 100.0; }
        }

        /// <summary>
		/// テキストボックスに表示する倍率
		/// </summary>
		public double ScaleRate
        {
            get { return this._scaleRate; }
            // An out-of-range value is ignored, but the box is always rewritten with the kept rate
            // in N0 format. So 200 shows the previous rate again, and 75.6 is stored as given but
            // shown as "76".
            private set
            {
                if (IsInRange(value))
                {
                    this._scaleRate = value;
                }
                this.PrintScaleTextBox.Text = string.Format("{0:N0}", this.ScaleRate);
            }
        }
        #endregion

        public KyuyoPrintScaleControl() : this(null, null, null) { }

        public KyuyoPrintScaleControl(IPrintControlContext incontext, KyuyoPrintFormControl formControl, IUnityContainer container)
			: base(incontext)
		{
			this.InitializeComponent();
			// Subscribed so the rate is written into the XML whenever the base raises
			// UpdateSetting.
			base.UpdateSetting += this.UpdateXdocumentSetting;
            this._formControl = formControl;
            this.localContainer = container;
		}

        private void UpdateXdocumentSetting()
        {
            // This path assumes the 帳票, 書式 and プリンター elements all exist. A missing one makes
            // FirstOrDefault return null and the chained call throw, which sends control to the
            // catch that builds the missing elements.
            try
            {
                var currentForm = base.Xdoc.Descendants("帳票")
                    .Where((XElement chohyo) => (string)chohyo.Attribute("帳票名") == base.CurrentChohyo)
                    .FirstOrDefault().Elements("書式")
                    .Where((XElement syoshiki) => (string)syoshiki.Attribute("書式名") == base.CurrentForm).FirstOrDefault();

                currentForm.SetAttributeValue("選択プリンター", base.CurrentWriter.FullName);

                currentForm
                    .Elements("プリンター")
                    .Where((XElement printer) => (string)printer.Attribute("プリンター名") == base.CurrentWriter.FullName)
                    .FirstOrDefault()
                    .SetAttributeValue("印刷倍率", this.ScaleRate);
            }
            catch
            {
                try
                {
                    // If the form was found, 選択プリンター was already set above before the printer
                    // lookup failed. This branch adds a whole 帳票 under 印刷設定, a 書式 under an
                    // existing 帳票, or a プリンター under an existing 書式, whichever level is missing.
                    // Any error here is swallowed.
                    XElement thisChohyo = base.Xdoc.Descendants("帳票")
                                .Where((XElement chohyo) => (string)chohyo.Attribute("帳票名") == base.CurrentChohyo)
                                .FirstOrDefault();

                    if (thisChohyo == null)
                    {
                        //イレギュラーだが、アプリ再起動直後にやることが確認された
                        base.Xdoc.Element("印刷設定")
                            .Add(new XElement("帳票",
                                    new XAttribute("帳票名", base.CurrentChohyo),
                                    new XAttribute("選択書式", base.CurrentForm),
                                    new XElement("書式",
                                        new XAttribute("書式名", base.CurrentForm),
                                        new XAttribute("選択プリンター", base.CurrentWriter.FullName),
                                        new XElement("プリンター",
                                            new XAttribute("プリンター名", base.CurrentWriter.FullName),
                                            new XAttribute("印刷倍率", this.ScaleRate)))));
                    }
                    else
                    {
                        var thisSyoshiki = thisChohyo.Elements("書式")
                            .Where((XElement syoshiki) => (string)syoshiki.Attribute("書式名") == base.CurrentForm).FirstOrDefault();

                        if (thisSyoshiki == null)
                        {
                            // The new printer element is added inside the format.
                            thisChohyo.Add(
                                        new XElement("書式",
                                            new XAttribute("書式名", base.CurrentForm),
                                            new XAttribute("選択プリンター", base.CurrentWriter.FullName),
                                        new XElement("プリンター",
                                            new XAttribute("プリンター名", base.CurrentWriter.FullName),
                                            new XAttribute("印刷倍率", this.ScaleRate))));
                        }
                        else
                        {
                            thisSyoshiki.Add(new XElement("プリンター",
                                                    new XAttribute("プリンター名", base.CurrentWriter.FullName),
                                                    new XAttribute("印刷倍率", this.ScaleRate)));
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// True when a 帳票 with the current name holds a 書式 with the current form name. The printer
        /// entry is not checked, and an exception gives false.
        /// </summary>
        private bool ExistsCurrentChohyoPrintSettings()
        {
            bool exist = false;
            try
            {
                var chohyoNodes = base.Xdoc.Descendants("帳票").Where((XElement chohyo) => (string)chohyo.Attribute("帳票名") == base.CurrentChohyo);

                if (chohyoNodes != null && chohyoNodes.FirstOrDefault() != null)
                {
                    var formatNodes = chohyoNodes.FirstOrDefault().Elements("書式").Where((XElement tmpSyoshiki) => (string)tmpSyoshiki.Attribute("書式名") == base.CurrentForm);

                    if (formatNodes != null && formatNodes.FirstOrDefault() != null)
                    {
                        exist = true;
                    }
                }
                return exist;
            }
            catch { return false; }
        }

        public void InitControl()
        {
            //印刷倍率が含まれいるか
            if (ExistsCurrentChohyoPrintSettings())
            {
                // ReadScaleRate falls back to 100 when the printer entry or its value is missing
                // or invalid. The setter keeps the current rate if the value is out of range.
                this.ScaleRate = this.ReadScaleRate();
            }
            else
            {
                //ファイルが無い場合はXMLパースできないので
                this.ScaleRate = localContainer.Resolve<PrintViewPresenter>().FormControl.GetOldScaleSetting();
            }
            //倍率の部分が被らないように変更
            this.localContainer.Resolve<PrintViewPresenter>().UpdateConfiguration();
        }

		/// <summary>
		/// 印刷倍率を読み込む
		/// </summary>
		private double ReadScaleRate()
		{
            // Each lookup takes the first match. A missing 帳票 makes the chained Elements call
            // throw, and the exception is caught, so every failure ends with the default 100.
            double rate = 100.0;
            try
            {
                var chohyoNodes = base.Xdoc.Descendants("帳票").Where((XElement chohyo) => (string)chohyo.Attribute("帳票名") == base.CurrentChohyo);
                if (chohyoNodes == null)
                {
                    return rate;
                }

                var formatNodes = chohyoNodes.FirstOrDefault().Elements("書式").Where((XElement tmpSyoshiki) => (string)tmpSyoshiki.Attribute("書式名") == base.CurrentForm);
                if (formatNodes == null)
                {
                    return rate;
                }

                var printerName = base.CurrentWriter.FullName;
                var printerNodes = formatNodes.Elements("プリンター").Where((XElement tmpPrinter) => (string)tmpPrinter.Attribute("プリンター名") == printerName);
                if (printerNodes == null)
                {
                    return rate;
                }

                XElement printerNode = printerNodes.FirstOrDefault();
                double parseResult;
                if (printerNode != null &&
                    printerNode.Attribute("印刷倍率") != null &&
                    this.TryValue((string)printerNode.Attribute("印刷倍率"), out parseResult))
                {
                    rate = parseResult;
                }
            }
            catch { }

            return rate;
		}

        /// <summary>
        /// TextBoxのLostFocus
        /// </summary>
        void TextBox_LostFocus(object sender, RoutedEventArgs e)
		{
            // Opacity is 0 in Editable style and 1 otherwise.
            var approachValue = 0.0;

            if (base.ControlStyle == ControlStyleMode.Editable)
            {
                this.PrintScaleTextBox.Opacity = 0.0;
            }
            else
            {
                this.PrintScaleTextBox.Opacity = 1.0;
            }

            var previousScale = this.Scale;
            if (double.TryParse(this.PrintScaleTextBox.Text, out approachValue))
            {
                // Parsed text goes through the range-checked setter. Unparsable text re-assigns
                // the current rate, which only restores the box text.
                this.ScaleRate = approachValue;
            }
            else 
            {
                this.ScaleRate = this.ScaleRate;
            }

            // The presenter is asked to update only when the effective scale changed. E.g. with 80
            // set, typing 200 keeps 80 and triggers no update.
            if (previousScale != this.Scale)
            {
                this.localContainer.Resolve<PrintViewPresenter>().UpdateConfiguration();
            }
		}

		private bool TryValue(string text, out double value)
		{
			// Accepts only text that parses and lies within 50–150.
			return double.TryParse(text, out value) && IsInRange(value);
		}

		/// <summary>
		/// 50～150(%)が倍率の設定範囲になります。
		/// </summary>
		private bool IsInRange(double value)
		{
			return 50.0 <= value && value <= 150.0;
		}

		/// <summary>
		/// TextBoxのchanged
		/// </summary>
		void TextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Only a ComboBox sender is recoloured; for any other sender this handler does
			// nothing. Valid text gets the style's normal brush and invalid text gets MistyRose.
			var cb = sender as ComboBox;

            Brush standardBrush;
            if (base.ControlStyle == ControlStyleMode.Editable)
            {
                standardBrush = NumBoxBrush;
            }
            else
            {
                standardBrush = Brushes.White;
            }

			if (cb != null)
			{
				double dummy = 0.0;
                cb.Background = this.TryValue(cb.Text, out dummy) ? standardBrush : Brushes.MistyRose;
			}
		}
    }
}
