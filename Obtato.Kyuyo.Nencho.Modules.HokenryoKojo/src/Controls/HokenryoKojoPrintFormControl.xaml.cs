/*
 * A print-form selector for the insurance deduction printout that reports whether the plain-paper
 * form radio button is checked. On construction it places the base class's print-scale control
 * inside the plain-paper panel.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.Controls
{
    /// <summary>
    /// HokenryoKojoPrintFormControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HokenryoKojoPrintFormControl : KyuyoPrintFormControlBase
    {
        private readonly IUnityContainer _container;

        public const string KANCHO_FORM_NAME = "官庁指定用紙(専用紙)";
        public const string NORMAL_FORM_NAME = "官庁指定タイプ(普通紙)";

        public override bool IsNormalPaperSelected
        {
            get
            {
                // Nullable .Value throws InvalidOperationException if IsChecked is null; an
                // unchecked button gives false.
                return NormalFormRadioButton.IsChecked.Value;
            }
        }

        public HokenryoKojoPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            _container = container;
            this.InitializeComponent();
            // This must follow InitializeComponent, which creates NormalPaperStackPanel; before
            // that call the panel field is null.
            this.NormalPaperStackPanel.Children.Add(this.PrintScaleContentControl);
        }

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
    }
}
