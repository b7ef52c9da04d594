/*
 * Print-form control offering a choice between special paper and a plain-paper layout, built on
 * KyuyoPrintFormControlBase with a PDF path. The constructor loads the XAML and then places the
 * base's scale control inside the plain-paper panel, and IsNormalPaperSelected exposes the
 * plain-paper radio button to the base.
 */
using Microsoft.Practices.Unity;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Controls
{
    /// <summary>
    /// FuyokojoCompanyEmployeeInfoPrintFormControl.xaml の相互作用ロジック
    /// </summary>
    public partial class FuyokojoCompanyEmployeeInfoPrintFormControl : KyuyoPrintFormControlBase
    {
        public const string KANCHO_FORM_NAME = "官庁指定用紙(専用紙)";

        public const string NORMAL_FORM_NAME = "官庁指定タイプ(普通紙)";

        public override bool IsNormalPaperSelected
        {
            get
            {
                // IsChecked is nullable, so reading Value needs the button to hold true or false
                // rather than the indeterminate state.
                return this.NormalFormRadioButton.IsChecked.Value;
            }
        }

        private readonly IUnityContainer _container;

        /// <summary>
        /// PDFパス、Unityコンテナを引数とするコンストラクタ
        /// </summary>
        public FuyokojoCompanyEmployeeInfoPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            _container = container;
            this.InitializeComponent();
            // 普通紙のパネルにサブウィンドウのパネルを追加(拡大縮小率)
            this.NormalPaperStackPanel.Children.Add(this.PrintScaleContentControl);
        }

        /// <summary>
        /// コントロールを初期化
        /// </summary>
        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
    }
}
