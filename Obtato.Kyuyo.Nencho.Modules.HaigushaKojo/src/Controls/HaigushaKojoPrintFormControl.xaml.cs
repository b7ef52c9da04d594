/*
 * Print-form selection control for this report, built on the shared print-form base. It reports
 * whether the plain-paper radio button is checked, and it places the base class's print-scale
 * content inside the plain-paper panel, so scale settings appear only under that choice.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HaigushaKojo.Controls
{
    /// <summary>
    /// Interaction logic for HaigushaKojoPrintFormControl.xaml
    /// </summary>
    public partial class HaigushaKojoPrintFormControl : KyuyoPrintFormControlBase
    {
        private readonly IUnityContainer _container;
        public const string KANCHO_FORM_NAME = "官庁指定用紙(専用紙)";
        public const string NORMAL_FORM_NAME = "官庁指定タイプ(普通紙)";

        public override bool IsNormalPaperSelected
        {
            get { return NormalFormRadioButton.IsChecked.Value; }
        }


        public HaigushaKojoPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            _container = container;
            InitializeComponent();
            // InitializeComponent must run first, since NormalPaperStackPanel exists only once the
            // markup is loaded.
            NormalPaperStackPanel.Children.Add(base.PrintScaleContentControl);
        }

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
    }
}
