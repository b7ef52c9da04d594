/*
 * Shows the available forms (書式) for the current 帳票 in a combo box and keeps CurrentForm, and the
 * writer saved for that form, in step with the selection. InitControl fills the list and
 * preselects the form saved in the settings document. A selection change reloads the writer and
 * then raises UpdateTaisho and UpdatePrinter. UpdateXdocumentSetting is added to the shared
 * UpdateSetting callback, so SaveCommonSetting writes the selected form back as the 帳票's 選択書式
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// 書式選択コントロール
    /// </summary>
    public partial class PrintFormControl : PrintControlBase
    {
        /// <summary>
        /// 印刷書式名称
        /// </summary>
        public String PrintForm
        {
            // Null when nothing is selected or the selected item is not a string.
            get { return this.FormCombo.SelectedItem as string; }
        }

        /// <summary>
        /// プリンタ変更イベント
        /// </summary>
        public event Action UpdatePrinter;

        /// <summary>
        /// 印刷対象変更イベント
        /// </summary>
        public event Action UpdateTaisho;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mode"></param>
        /// <param name="defaultSettingPath"></param>
        public PrintFormControl(IPrintControlContext incontext,
            String path, String defaultSettingPath, ControlStyleMode mode)
            : base(incontext, path, defaultSettingPath, mode)
        {
            InitializeComponent();
            // The += reads the callback from the context, combines it and stores it back. On a
            // shared context, each control therefore adds its handler rather than replacing the
            // others'.
            this.UpdateSetting += this.UpdateXdocumentSetting;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path"></param>
        /// <param name="defaultSettingPath"></param>
        public PrintFormControl(IPrintControlContext incontext,
            String path, String defaultSettingPath)
            : base(incontext, path, defaultSettingPath)
        {
            InitializeComponent();
            this.UpdateSetting += this.UpdateXdocumentSetting;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public PrintFormControl(IPrintControlContext incontext)
            : base(incontext)
        {
            InitializeComponent();
            this.UpdateSetting += this.UpdateXdocumentSetting;
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        public PrintFormControl()
            : this(null)
        {
        }


        /// <summary>
        /// コントローラー初期化
        /// </summary>
        /// <param name="forms"></param>
        public void InitControl(IEnumerable<String> forms)
        {
            // A null list leaves the combo and CurrentForm as they are.
            if (forms == null)
            {
                return;
            }

            if (FormCombo.Items.Count > 0)
            {
                FormCombo.Items.Clear();
            }

            try
            {
                // Failures are ignored and leave CurrentForm as it was; that value is then used as
                // the form to preselect.
                ReadForm();
            }
            catch { }

            String indefaultForm = this.CurrentForm;
            int index = 0;
            int formindex = 0;

            // The index of the last item equal to the saved form is kept, and with no match the
            // first item is chosen. For example, forms A, B and C with B saved select index 1.
            foreach (String tmpString in forms)
            {
                FormCombo.Items.Add(tmpString);
                if (tmpString == indefaultForm)
                {
                    formindex = index;
                }
                index++;
            }
            FormCombo.SelectedIndex = formindex;
            // CurrentForm is taken from the combo itself, so a saved form that is not in the list
            // is replaced by the first item.
            this.CurrentForm = this.PrintForm;
        }

        private void UpdateXdocumentSetting()
        {
            try
            {
                // When no 帳票 matches, FirstOrDefault returns null and SetAttributeValue throws.
                // Control then passes to the catch block, which appends a new 帳票 element under the
                // 印刷設定 root.
                var chohyo = (from c in Xdoc.Descendants("帳票")
                              where (string)c.Attribute("帳票名") == this.CurrentChohyo
                              select c).FirstOrDefault();
                chohyo.SetAttributeValue("選択書式", this.CurrentForm);
            }
            catch
            {

                var chohyo = (from c in Xdoc.Descendants("帳票")
                              where (string)c.Attribute("帳票名") == this.CurrentChohyo
                              select c).FirstOrDefault();
                if (chohyo == null)
                {
                    Xdoc.Element("印刷設定").Add(
                        new XElement("帳票", new XAttribute("帳票名", this.CurrentChohyo), new XAttribute("選択書式", this.CurrentForm))
                    );
                }
            }
        }

        private void OnFormChanged(object sender, SelectionChangedEventArgs e)
        {
            // The writer saved for the new form replaces the current one. If it cannot be read,
            // the default writer is used, and if that also fails the previous writer stays.
            CurrentForm = PrintForm;
            try
            {
                CurrentWriter = ReadWriter();
            }
            catch
            {
                try
                {
                    CurrentWriter = IWriterUtil.GetDefaultWriter();
                }
                catch
                {
                }
            }


            // UpdateTaisho is raised before UpdatePrinter, and both are raised even when the
            // writer did not change.
            if (UpdateTaisho != null)
            {
                UpdateTaisho();
            }

            if (UpdatePrinter != null)
            {
                UpdatePrinter();
            }
        }
        private void FormCombo_GotFocus(object sender, RoutedEventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb != null)
                cmb.Opacity = 1;
        }

        private void FormCombo_LostFocus(object sender, RoutedEventArgs e)
        {
            var cmb = sender as ComboBox;
            if (cmb != null)
            {
                // Works like the copy box: the combo is transparent in the KaikeiShinkoku style
                // when unfocused, and FormCombo_GotFocus makes it opaque again.
                if (ControlStyle == ControlStyleMode.KaikeiShinkoku)
                {
                    cmb.Opacity = 0;
                }
                else
                {
                    cmb.Opacity = 1;
                }
            }
        }
    }
}
