/*
 * Drives the paper-form choice on the ledger print screen. The constructor puts the base class's
 * scale control into this control's panel and builds the year warning text once. InitControl then
 * picks the starting form through SetDefaultForm, which falls back to DefaultForm when the stored
 * form matches no radio button. Each time a form is checked, the control publishes a bool on
 * GensenChoshuboPaperSelectionChangedEvent through the container's EventAggregator, then shows or
 * hides the year warning. The settings button rebuilds every model in the named model collection
 * and refreshes the presenter's configuration.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Controls {
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
    using Obtato.Kyuyo.Nencho.BizService.Report.ReportUtil.Source;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
    using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models;
    using System.Windows.Controls.Primitives;
    using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config;
    using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
    using Obtato.Kyuyo.Nencho.BizService.Events;
    using Obtato.Kyuyo.Nencho.BizService.Models;
    using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

    public partial class GensenChoshuboPrintFormControl : KyuyoPrintFormControlBase {
        #region Constants

        public const string KANCHO_PAGE_FORM_NAME_H24 = "官庁指定用紙_H24";

        public const string KANCHO_KEISEN_PAGE_FORM_NAME_H24 = "官庁指定用紙(罫線有)_H24";

        public const string KANCHO_PAGE_FORM_NAME_H25 = "官庁指定用紙_H25";

        public const string KANCHO_KEISEN_PAGE_FORM_NAME_H25 = "官庁指定用紙(罫線有)_H25";

        public const string HISAGO_PAGE_FORM_NAME_OLDH24 = "ヒサゴ GB1156(旧書式)_H24";

        public const string HISAGO_PAGE_FORM_NAME_H24 = "ヒサゴ GB1156_H24";

        public const string HISAGO_PAGE_FORM_NAME_OLDH25 = "ヒサゴ GB1156(旧書式)_H25";

        public const string HISAGO_PAGE_FORM_NAME_H25 = "ヒサゴ GB1156_H25";

        public const string KANCHO_PAGE_FORM_NAME_CURRENT = "官庁指定用紙_本年分";

        public const string KANCHO_KEISEN_PAGE_FORM_NAME_CURRENT = "官庁指定用紙(罫線有)_本年分";

        public const string KANCHO_PAGE_FORM_NAME_NEXT = "官庁指定用紙_翌年分";

        public const string KANCHO_KEISEN_PAGE_FORM_NAME_NEXT = "官庁指定用紙(罫線有)_翌年分";

        public const string HISAGO_PAGE_FORM_NAME_OLD = "ヒサゴ GB1156(旧書式)";

        public const string HISAGO_PAGE_FORM_NAME_NEW = "ヒサゴ GB1156(新書式)";

        public const string ALL_PRINT_PAGE_FORM_NAME = "すべて";

        public const string NENCHO_PRINT_PAGE_FORM_NAME = "年末調整欄のみ";

        public const string NENCHO_WARNIG_TEXT_STRING = "※{0}年分以外の年末調整には対応していないため、年末調整欄は印字されません。";

        private const string DefaultForm = "官庁指定用紙_本年分";

        #endregion

        #region Fields
        private IUnityContainer _container;
        private string _warningTextStr;
        #endregion


        #region Properties

        /// <summary>
        /// True only when one of the two keisen (ruled) kancho buttons, current or next, is
        /// checked. The other three forms count as not normal paper.
        /// </summary>
        public override bool IsNormalPaperSelected
        {
            get
            {
                return PageKanchoCurrentKeisenRadioButton.IsChecked == true
                    || PageKanchoNextKeisenRadioButton.IsChecked == true ? true : false;
            }
        }

        public string WarningTextStr {
            get { return _warningTextStr; }
        }

        #endregion


        #region Constructors
        /// <summary>
        /// This constructor leaves _container null. The click and form-checked handlers below
        /// resolve services from it, so they need the two-argument constructor.
        /// </summary>
        public GensenChoshuboPrintFormControl()
            : this(string.Empty, null) {
        }

        public GensenChoshuboPrintFormControl(string path, IUnityContainer container)
            : base(path) {
            InitializeComponent();

            _container = container;

            // Places the scale control owned by the base class inside this control's normal-paper
            // panel.
            NormalPaperStackPanel.Children.Add(base.PrintScaleContentControl);

            // The warning depends only on ModuleInfo.対応年調年度, so it is built once here rather than
            // on each check.
            SetWarningTextStr();
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Base initialisation runs first because SetDefaultForm reads and sets the form through
        /// the base class.
        /// </summary>
        public override void InitControl(bool isLimited) {
            base.InitControl(isLimited);
            SetDefaultForm();
        }
        #endregion

        #region Default form
        /// <summary>
        /// Gives the stored form up to two chances to match a radio button. The second chance comes
        /// after PrintConfigConverter runs on the config file and the initial settings are
        /// reapplied. Otherwise it settles on DefaultForm. Any exception from the first read, the
        /// converter or InitialSetting also lands on DefaultForm.
        /// </summary>
        private void SetDefaultForm() {

            try {
                base.ReadForm();
                // Matching is by each button's Tag text. A button with a null Tag throws here,
                // which the outer catch turns into DefaultForm.
                if (!this.GetRadioButtonList().Exists(radio => radio.Tag.ToString() == base.CurrentForm)) {
                    var converter = new PrintConfigConverter();
                    converter.Execute(KyuyoPrintSettingHandler.ConfigPath);

                    this.InitialSetting(base.CurrentChohyo);
                    try {
                        // A failed second read is ignored, so the Exists check below still decides
                        // between the stored form and DefaultForm.
                        base.ReadForm();
                    } catch (Exception) {
                        // no operation
                    }
                    if (!this.GetRadioButtonList().Exists(radio => radio.Tag.ToString() == base.CurrentForm)) {
                        base.CurrentForm = DefaultForm;
                    }
                }
            } catch (Exception) {
                base.CurrentForm = DefaultForm;
            }
        }

        /// <summary>
        /// These five Tags are the only form names that count as valid. Any other stored form
        /// triggers the conversion path in SetDefaultForm.
        /// </summary>
        private List<RadioButton> GetRadioButtonList() {
            return new List<RadioButton>() {
                this.PageKanchoCurrentRadioButton,
                this.PageKanchoNextRadioButton ,
                this.PageHisagoNewRadioButton ,
                this.PageKanchoCurrentKeisenRadioButton ,
                this.PageKanchoNextKeisenRadioButton ,
            };
        }
        #endregion

        /// <summary>
        /// The collection is rebuilt only when the dialog returns true. Each model is cleared and
        /// reinitialised first, so UpdateConfiguration works from the new options.
        /// </summary>
        private void openSettingDialogButton_Click(object sender, RoutedEventArgs e) {
            if (_container.Resolve<PrintViewPresenter>().
                ShowHisagoGensenChoshuboPrintOptionDialog()) {
                _container.Resolve<GensenChoshuboModelCollection>(
                    "源泉徴収簿#").
                    ForEach(m => {
                        m.ClearCache();
                        m.InitModel();
                    });
                _container.Resolve<PrintViewPresenter>().UpdateConfiguration();
            }
        }
        
        /// <summary>
        /// Either next-year kancho button always shows the warning. For any other form, the warning
        /// is shown exactly when the master's NenchoYear differs from ModuleInfo.対応年調年度.
        /// </summary>
        private void 年度対象外注意書き表示制御(object sender) {
            if (PageKanchoNextRadioButton.IsChecked == true
             || PageKanchoNextKeisenRadioButton.IsChecked == true) {
                NotSupportedYearWarning.Visibility = System.Windows.Visibility.Visible;
                WarningText.Text = WarningTextStr;
                return;
            }

            if (_container.Resolve<CommonMasterModel>().NenchoYear == ModuleInfo.対応年調年度) {
                NotSupportedYearWarning.Visibility = System.Windows.Visibility.Collapsed;
            } else {
                NotSupportedYearWarning.Visibility = System.Windows.Visibility.Visible;
                WarningText.Text = WarningTextStr;
            }
        }
        

        /// <summary>
        /// Compares by reference against the four kancho buttons, so the Hisago button gives false.
        /// </summary>
        public bool Is官庁タイプ帳票RadioButton(object sender) {
            return sender == this.PageKanchoCurrentKeisenRadioButton
                || sender == this.PageKanchoCurrentRadioButton
                || sender == this.PageKanchoNextKeisenRadioButton
                || sender == this.PageKanchoNextRadioButton;
        }

        /// <summary>
        /// The published flag is true only when no next-year button is checked, the sender is a
        /// kancho button, and the year matches. For example, checking the Hisago button publishes
        /// false, and checking the current kancho button in the supported year publishes true.
        /// KanchoPrintTargetSelector uses this flag to enable its two buttons.
        /// </summary>
        private void PublishPrintTargetSelectionEvent(object sender) {
            var flag = false;
            if (this.PageKanchoNextRadioButton.IsChecked == true
             || this.PageKanchoNextKeisenRadioButton.IsChecked == true) {
                flag = false;
            } else if (this.Is官庁タイプ帳票RadioButton(sender)
                    && _container.Resolve<CommonMasterModel>().NenchoYear == ModuleInfo.対応年調年度) {
                flag = true;
            }
            _container.Resolve<EventAggregator>().GetEvent<GensenChoshuboPaperSelectionChangedEvent>().Publish(flag);
        }

        /// <summary>
        /// The base handler runs first, then the selector is updated through the event, then the
        /// warning.
        /// </summary>
        protected override void OnFormChecked(object sender, RoutedEventArgs e) {
            base.OnFormChecked(sender, e);
            this.PublishPrintTargetSelectionEvent(sender);
            this.年度対象外注意書き表示制御(sender);
        }

        /// <summary>
        /// Fills {0} with the supported year as returned by CommonBizLogic.ConvertJapaneseCalendar.
        /// </summary>
        private void SetWarningTextStr() {
            _warningTextStr = string.Format(NENCHO_WARNIG_TEXT_STRING, 
                BizService.Models.BizLogics.CommonBizLogic.ConvertJapaneseCalendar(ModuleInfo.対応年調年度));
        }

    }
}
