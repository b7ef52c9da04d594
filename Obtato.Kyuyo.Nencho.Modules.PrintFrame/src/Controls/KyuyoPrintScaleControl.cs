using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// 拡大縮小印刷設定: the print scale in percent (50 to 150) of the current report, form and
    /// printer, kept in the print settings document under 帳票/書式/プリンター as 印刷倍率.
    /// </summary>
    public partial class KyuyoPrintScaleControl : PrintControlBase
    {
        private readonly KyuyoPrintFormControlBase _formControl;
        private readonly IUnityContainer _container;
        private double _scaleRate = 100.0;

        public KyuyoPrintScaleControl(IPrintControlContext context, KyuyoPrintFormControlBase formControl, IUnityContainer container)
            : base(context)
        {
            InitializeComponent();
            UpdateSetting += UpdateXdocumentSetting;
            _formControl = formControl;
            _container = container;
        }

        /// <summary>
        /// 印刷倍率 as a factor: 120 % is 1.2.
        /// </summary>
        public double Scale
        {
            get { return ScaleRate / 100.0; }
        }

        /// <summary>
        /// 印刷倍率 (%). A value outside 50 to 150 is refused; the box always shows the kept value.
        /// </summary>
        public double ScaleRate
        {
            get { return _scaleRate; }
            private set
            {
                if (IsInRange(value))
                {
                    _scaleRate = value;
                }
                PrintScaleTextBox.Text = string.Format("{0:N0}", _scaleRate);
            }
        }

        /// <summary>
        /// Reads the scale of the current report, form and printer; without a stored one, the
        /// form control's default applies.
        /// </summary>
        public void InitControl()
        {
            XElement printer = FindPrinterElement(false);
            double rate;
            if (printer != null && TryValue((string)printer.Attribute("印刷倍率"), out rate))
            {
                ScaleRate = rate;
            }
            else
            {
                ScaleRate = _formControl.GetOldScaleSetting();
            }
            _container.Resolve<PrintViewPresenter>().UpdateConfiguration();
        }

        private void UpdateXdocumentSetting()
        {
            XElement printer = FindPrinterElement(true);
            if (printer != null)
            {
                printer.SetAttributeValue("印刷倍率", ScaleRate);
            }
        }

        /// <summary>
        /// The プリンター element of the current printer under the current report and form;
        /// with create, the missing levels are added.
        /// </summary>
        private XElement FindPrinterElement(bool create)
        {
            if (Xdoc == null || Xdoc.Root == null || CurrentWriter == null)
            {
                return null;
            }
            XElement chohyo = Child(Xdoc.Root, "帳票", "帳票名", CurrentChohyo, create);
            XElement shoshiki = chohyo == null ? null : Child(chohyo, "書式", "書式名", CurrentForm, create);
            return shoshiki == null ? null : Child(shoshiki, "プリンター", "プリンター名", CurrentWriter.FullName, create);
        }

        private static XElement Child(XElement parent, string name, string key, string value, bool create)
        {
            XElement child = parent.Elements(name).FirstOrDefault(x => (string)x.Attribute(key) == value);
            if (child == null && create)
            {
                child = new XElement(name, new XAttribute(key, value ?? string.Empty));
                parent.Add(child);
            }
            return child;
        }

        private void TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            double previous = ScaleRate;
            double value;
            // Text that is no number puts the kept value back in the box.
            ScaleRate = double.TryParse(PrintScaleTextBox.Text, out value) ? value : ScaleRate;
            if (previous != ScaleRate)
            {
                _container.Resolve<PrintViewPresenter>().UpdateConfiguration();
            }
        }

        private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value;
            PrintScaleTextBox.Background = TryValue(PrintScaleTextBox.Text, out value) ? Brushes.White : Brushes.MistyRose;
        }

        private static bool TryValue(string text, out double value)
        {
            return double.TryParse(text, out value) && IsInRange(value);
        }

        /// <summary>
        /// 50～150(%)が倍率の設定範囲です。
        /// </summary>
        private static bool IsInRange(double value)
        {
            return 50.0 <= value && value <= 150.0;
        }
    }
}
