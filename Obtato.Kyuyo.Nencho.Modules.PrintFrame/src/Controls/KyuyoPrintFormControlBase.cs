/*
 * Base control for choosing a paper form. On first load it wraps the control's own panel in a
 * titled group box, collects the panel's radio buttons and checks the one whose Tag matches the
 * saved CurrentForm. Checking any button raises NormalPaperSelectionStateChanged. OnFormChecked
 * stores the Tag as CurrentForm, reloads the output writer and raises UpdateTaisho, then
 * UpdatePrinter. When the base raises UpdateSetting, the selected form is written into the XML
 * settings under the current report's element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Common.Utilities;
using System.Xml.Linq;
using System.Resources;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls {
    public class KyuyoPrintFormControlBase : PrintControlBase {

        protected const string REGISTRY_PRINTER = "Printer";
        protected const string REGISTRY_FORMTYPE = "CurrentFormType";
        private bool _isInitialized = false;
        protected GroupBox _rootGroupBox = new GroupBox { Header = "用紙を選択しましょう", Padding = new Thickness(3) };
        private List<RadioButton> _formRadioButtonList = new List<RadioButton>();

        public virtual string PrintForm {
            get {
                if (this._formRadioButtonList.Count == 0) {
                    return string.Empty;
                }
                // Returns the Tag of the checked radio button; before Loaded has collected any
                // buttons it returns an empty string.
                return this._formRadioButtonList.Where(r => r.IsChecked == true).First().Tag.ToString();
            }
        }
        public virtual bool IsNormalPaperSelected {
            get { return true; }
        }

        public System.Windows.Controls.ContentControl PrintScaleContentControl { get; private set; }

        public event Action UpdatePrinter;
        public event Action UpdateTaisho;

        public event Action<bool> NormalPaperSelectionStateChanged;

        public KyuyoPrintFormControlBase(string path) : base(null, path, string.Empty) {
            this.Loaded += new System.Windows.RoutedEventHandler(KyuyoPrintFormControlBase_Loaded);
            UpdateSetting += new Action(UpdateXdocumentSetting);
            this.PrintScaleContentControl = new System.Windows.Controls.ContentControl {
                Margin = new Thickness(0, 5, 0, 0),
                Focusable = false
            };
        }
        public KyuyoPrintFormControlBase() {

        }

        void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e) {
            this.Initialize();
        }
        void Initialize() {
            // Loaded can fire more than once for a WPF element, so the flag makes the tree
            // rearrangement and handler wiring run only once.
            if (!this._isInitialized) {
                Panel rootPanel = VisualUtility.FindVisualChild<Panel>(this);
                // Content is replaced before the panel is handed to the group box, which detaches
                // the panel from this control so it can become the group box's child.
                this.Content = this._rootGroupBox;
                this._rootGroupBox.Content = rootPanel;
                foreach (RadioButton r in VisualUtility.FindVisualChilds<RadioButton>(rootPanel)) {
                    r.Checked += new RoutedEventHandler(NotifyPaperSelectionStateChanged);
                    this._formRadioButtonList.Add(r);
                }
                if (this._formRadioButtonList.Count > 0) {
                    // Falls back to the first button when no Tag matches the saved form, so a form
                    // is selected whenever any button exists.
                    RadioButton currentRadioButton = this._formRadioButtonList.Find(x => x.Tag.ToString() == base.CurrentForm);
                    if (currentRadioButton != null) {
                        currentRadioButton.IsChecked = true;
                    } else {
                        this._formRadioButtonList[0].IsChecked = true;
                    }
                }
                this._isInitialized = true;
            }
        }
        private void NotifyPaperSelectionStateChanged(object sender, RoutedEventArgs e) {
            if (this.NormalPaperSelectionStateChanged != null) {
                this.NormalPaperSelectionStateChanged(this.IsNormalPaperSelected);
            }
        }
        private void UpdateXdocumentSetting() {
            try {
                // When no 帳票 element carries the current report name, FirstOrDefault yields null
                // and the call throws; the catch then adds a new element under 印刷設定 with the
                // report name and the selected form.
                Xdoc.Descendants("帳票").Where(chohyo => (string)chohyo.Attribute("帳票名") == CurrentChohyo).FirstOrDefault().SetAttributeValue("選択書式", CurrentForm);
            } catch {
                try {
                    var _selectedChohyo = Xdoc.Descendants("帳票").Where(chohyo => (string)chohyo.Attribute("帳票名") == CurrentChohyo).FirstOrDefault();
                    if (_selectedChohyo == null) {
                        this.Xdoc.Element("印刷設定").Add(
                            new XElement("帳票",
                                new XAttribute("帳票名", CurrentChohyo),
                                new XAttribute("選択書式", CurrentForm)
                            )
                        );
                    }
                } catch { }
            }
        }
        public virtual void InitControl(bool isLimited) {

        }
        protected virtual void OnFormChecked(object sender, RoutedEventArgs e) {
            // The sender is expected to be a RadioButton whose Tag holds the form identifier.
            CurrentForm = (sender as RadioButton).Tag.ToString();
            try {
                // If the saved writer cannot be read, the default writer is used; if both fail,
                // CurrentWriter keeps its previous value.
                CurrentWriter = ReadWriter();
            } catch {
                try {
                    CurrentWriter = Obtato.CommonApp.Print.OutputDevice.IWriterUtil.GetDefaultWriter();
                } catch { }
            }
            // UpdateTaisho runs before UpdatePrinter, and both run after CurrentForm and
            // CurrentWriter have been updated.
            if (UpdateTaisho != null) {
                UpdateTaisho();
            }

            if (UpdatePrinter != null) {
                UpdatePrinter();
            }
        }
        public virtual Double GetOldScaleSetting() {
            return 100;
        }
    }
}
