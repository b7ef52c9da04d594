/*
 * Holds the print-target choice between all and 年末調整欄のみ for kancho forms. Its two radio buttons
 * are enabled or disabled by the bool published on GensenChoshuboPaperSelectionChangedEvent.
 * InitControl must run before any radio handler or SaveConfig, because it creates the config those
 * methods use. Each change copies 印字対象 into the model collection registered as "源泉徴収簿#" and asks
 * the presenter to update. SaveConfig writes the value back.
 */
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Controls {
    public partial class KanchoPrintTargetSelector : PrintControlBase, IGenericControl {
        #region Constants

        public const string ALL_PRINT_PAGE_FORM_NAME = "すべて";

        public const string NENCHO_PRINT_PAGE_FORM_NAME = "年末調整欄のみ";

        #endregion

        #region Fields
        private GensenChoshuboPrintConfig config;
        private IUnityContainer localContainer;
        #endregion

        #region Properties

        public string GroupHeader {
            get { return "印字対象を選択しましょう"; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Without a container, this instance does not subscribe to the event and cannot resolve
        /// the config or the collection.
        /// </summary>
        public KanchoPrintTargetSelector() {
            InitializeComponent();
        }

        /// <summary>
        /// Subscribes at construction, so forms checked on GensenChoshuboPrintFormControl before
        /// InitControl still set the button state.
        /// </summary>
        public KanchoPrintTargetSelector(IUnityContainer container) {
            InitializeComponent();
            localContainer = container;
            localContainer.Resolve<EventAggregator>().
                 GetEvent<GensenChoshuboPaperSelectionChangedEvent>().
                 Subscribe(PaperSelectionChangedEventHandler);
        }
        #endregion

        #region Methods

        /// <summary>
        /// A false flag disables both buttons together. Their checked state is left as it was.
        /// </summary>
        private void PaperSelectionChangedEventHandler(bool flag) {
            this.taishoAllRadioButton.IsEnabled = flag;
            this.taishoNenchoRadioButton.IsEnabled = flag;
        }

        /// <summary>
        /// After a successful read, any target other than All checks the 年末調整 button.
        /// </summary>
        public void InitControl() {
            config = new GensenChoshuboPrintConfig(localContainer.Resolve<PrintConfig>());
            var ret = config.Read();
            if (ret) {
                if (config.印字対象 == PrintConfig.PrintTarget.All) {
                    this.taishoAllRadioButton.IsChecked = true;
                } else {
                    this.taishoNenchoRadioButton.IsChecked = true;
                }
            } else {
                // If the read fails, All becomes the default and is pushed to the model collection
                // directly.
                this.taishoAllRadioButton.IsChecked = true;
                this.SetPrintConfigDataToGensenChoshuboModelCollection();
            }
        }

        /// <summary>
        /// Fails if InitControl has not yet created config.
        /// </summary>
        public void SaveConfig() {
            config.Write();
        }

        /// <summary>
        /// Any state other than the all button being checked maps to NenchoOnly.
        /// </summary>
        private void OnTaishoRadioChecked(object sender, System.Windows.RoutedEventArgs e) {
            if (this.taishoAllRadioButton.IsChecked == true) {
                config.印字対象 = PrintConfig.PrintTarget.All;
            } else {
                config.印字対象 =PrintConfig.PrintTarget.NenchoOnly;
            }
            this.SetPrintConfigDataToGensenChoshuboModelCollection();
            this.localContainer.Resolve<PrintViewPresenter>().UpdateConfiguration();
        }

        private void SetPrintConfigDataToGensenChoshuboModelCollection() {
            this.localContainer.Resolve<GensenChoshuboModelCollection>("源泉徴収簿#").PrintTarget = config.印字対象;
        }
        #endregion
    }
}
