/*
 * Code-behind for the totals-sheet print form picker. Each form radio button's Tag names a form,
 * and OnFormChecked applies that name to shared objects resolved from the Unity container under
 * one key. The name sets the MultiMappingKyuyoPrinter's MappingNum and switches the print-target
 * view model's IsEnable. It may also publish an event so the municipality selection view
 * reselects, and then the base handler runs. InitControl sets _isLimited; while it is true, GB861
 * is hidden and any check of it is moved to GB1155.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls
{
    public partial class SokatsuhyoPrintFormControl : KyuyoPrintFormControlBase
    {
        /// <summary>
        /// ひさご電算用紙 1枚目
        /// 旧様式
        /// </summary>
        public const string Hisago_GB861FormName = "ﾋｻｺﾞ GB861";

        /// <summary>
        /// SetCurrentMappingNum writes these MappingNum constants to the printer for the form name
        /// declared just above each one; GB861 and 333201 use 12, and GB1155 and plain paper use 2.
        /// </summary>
        public const int Hisago_GB861MappingNum = 12;

        /// <summary>
        /// ひさご電算用紙 1枚目
        /// </summary>
        public const string Hisago_GB1155FormName = "H28_ヒサゴ1155";
        public const int Hisago_GB1155MappingNum = 2;

        /// <summary>
        /// 普通紙
        /// </summary>
        public const string PlainPaperFormName = "普通紙";
        public const int PlainPaperMappingNum = 2;

        /// <summary>
        /// 弥生 333201 1枚目
        /// 経産省様式
        /// </summary>
        public const string Obtato_333201FormName = "弥生 333201";
        public const int Obtato_333201MappingNum = 12;

        /// <summary>
        /// The helper methods cast and change the view model, printer and presenter that this
        /// container supplies under "給与支払報告書総括表#".
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// 制約があるか
        /// </summary>
        private bool _isLimited;

        public SokatsuhyoPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            InitializeComponent();
            // This runs after InitializeComponent, which creates ScaleControlStackPanel, so the
            // base class's scale control can be placed inside it.
            this.ScaleControlStackPanel.Children.Add(base.PrintScaleContentControl);

            this._container = container;
        }

        /// <summary>
        /// Builds no XAML content and leaves _container null, while every form handler resolves
        /// from _container.
        /// </summary>
        public SokatsuhyoPrintFormControl()
            : base(string.Empty)
        {

        }

        public override bool IsNormalPaperSelected
        {
            get { return PlainPaper.IsChecked.Value; }
        }

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);

            this._isLimited = isLimited;

            // 制約チェック
            if (this._isLimited)
            {
                this.Hisago_GB861.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.Hisago_GB861.Visibility = Visibility.Visible;
            }
        }

        protected override void OnFormChecked(object sender, RoutedEventArgs e)
        {
            var radioButton = sender as RadioButton;
            var currentFormName = radioButton.Tag.ToString();

            // 制約チェック
            if (this._isLimited)
            {
                // A GB861 check that arrives while limited is redirected to GB1155. That raises
                // OnFormChecked again for GB1155, and then this call ends without handling the
                // GB861 name.
                if (currentFormName == Hisago_GB861FormName)
                {
                    // ﾋｻｺﾞ GB861を選択させない
                    e.Handled = true;
                    Hisago_GB1155.IsChecked = true;
                    return;
                }
            }

            // These three updates run only for a form that is kept, and all of them finish before
            // base.OnFormChecked.
            SetCurrentMappingNum(currentFormName);
            SetPrintTargetEnable(currentFormName);
            SetLocalGovernmentSelection();

            base.OnFormChecked(sender, e);
        }

        private void SetPrintTargetEnable(string currentFormName)
        {
            var viewModel = _container.Resolve<GenericControlViewModel>("給与支払報告書総括表#") as SokatsuhyoPrintViewModel;

            // Only GB1155 and plain paper enable the print-target choice; GB861, 333201 and any
            // other name disable it.
            if (currentFormName == Hisago_GB1155FormName
                || currentFormName == PlainPaperFormName)
            {
                viewModel.IsEnable = true;
            }
            else
            {
                viewModel.IsEnable = false;
            }
        }

        private void SetCurrentMappingNum(string currentFormName)
        {
            var printer = _container.Resolve<KyuyoPrinterBase>("給与支払報告書総括表#") as MultiMappingKyuyoPrinter;

            // A name that matches none of the four constants leaves MappingNum unchanged. For
            // example, checking plain paper sets it to 2, and checking GB861 sets it to 12.
            if (currentFormName == Hisago_GB1155FormName)
            {
                printer.MappingNum = Hisago_GB1155MappingNum;
            }
            else if (currentFormName == PlainPaperFormName)
            {
                printer.MappingNum = PlainPaperMappingNum;
            }
            else if (currentFormName == Hisago_GB861FormName)
            {
                printer.MappingNum = Hisago_GB861MappingNum;
            }
            else if (currentFormName == Obtato_333201FormName)
            {
                printer.MappingNum = Obtato_333201MappingNum;
            }
        }

        private void SetLocalGovernmentSelection()
        {
            // The event carries null and is sent only when the currently selected grid model has
            // 印刷対象でない set; otherwise nothing is published.
            var viewModel = _container.GetSelectedModel<GridViewModelBase>();
            // 印字対象変更に伴い、市区町村を再選択する
            if (viewModel.印刷対象でない)
            {
                (_container.Resolve<SelectionViewPresenterBase>("給与支払報告書総括表#") as LocalGovernmentSelectionViewPresenter)
                    .EventAggregator.GetEvent<SelectionViewGridPrintingOrNotChangedEvent>()
                    .Publish(null);
            }
        }
    }
}
