/*
 * A base for form selectors built from radio buttons in the derived control's own content. On its
 * first Loaded event it finds the first Panel, wraps it in a group box, collects the panel's
 * RadioButtons and hooks their Checked events. It then checks the button whose Tag equals
 * CurrentForm, or the first button if none matches. PrintForm reads the Tag of the checked button.
 * Settings changes write the form into the XML settings the same way as the sibling form control.
 * The parameterless constructor hooks neither Loaded nor UpdateSetting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Common.Utilities;
using System.Xml.Linq;
using System.Printing;
using System.Drawing.Printing;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.Controls {
	[System.Runtime.InteropServices.ComVisible(false)]
	public class KyuyoPrintFormControlBase : PrintControlBase {
		/// <summary>
		/// Registry value names that InitControl copies into RegistryPrinter and RegistryFormType.
		/// </summary>
		protected const string REGISTRY_PRINTER = "Printer";
		protected const string REGISTRY_FORMTYPE = "CurrentFormType";

		public virtual string PrintForm {
			get {
				// Before loading, the list is empty and an empty string is returned. Once buttons
				// exist, one must be checked, because First throws otherwise.
				if (_formRadioButtonList.Count == 0) return string.Empty;
				return
					_formRadioButtonList.Where(r => r.IsChecked == true).First().Tag.ToString();

			}
		}

		public System.Windows.Controls.ContentControl PrintScaleContentControl { get; private set; }

		#region 旧印刷画面からのコントロール移植のための定義です。
		public string RegistryChohyoBase {
			get;
			set;
		}
		public string RegistryPrinter {
			get;
			set;
		}
		public string RegistryFormType {
			get;
			set;
		}
		#endregion

		public event Action UpdatePrinter;

		public event Action UpdateTaisho;
		
		protected GroupBox _rootGroupBox = new GroupBox() { Header = "用紙を選択しましょう", Padding = new Thickness(3d) };

		private List<RadioButton> _formRadioButtonList = new List<RadioButton>();

		/// <summary>
		/// Passes a null context and an empty default-settings path to the base. Initialize is
		/// deferred to Loaded so that the derived XAML content exists when it runs.
		/// </summary>
		public KyuyoPrintFormControlBase(string path)
			: base(null,path,string.Empty) {
			this.Loaded += new RoutedEventHandler(KyuyoPrintFormControlBase_Loaded);
			UpdateSetting += UpdateXdocumentSetting;

			PrintScaleContentControl = new System.Windows.Controls.ContentControl() {
				Margin = new System.Windows.Thickness(0, 5, 0, 0),
				Focusable = false,
			};
		}

		void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e) {
			Initialize();
		}

		/// <summary>
		/// Registers nothing, so no Initialize runs, no settings handler is attached, and
		/// PrintScaleContentControl stays null.
		/// </summary>
		public KyuyoPrintFormControlBase()	{
		}

		/// <summary>
		/// Prevents a repeated Loaded event, such as re-adding the control to the tree, from
		/// wrapping the content again or adding handlers twice.
		/// </summary>
		private bool _isInitialized = false;

		private void Initialize() {
			if (!_isInitialized) {
				// The panel must be found before Content is replaced, because after that the group
				// box becomes the only child.
				System.Windows.Controls.Panel panel = VisualUtility.FindVisualChild<Panel>(this);
				this.Content = _rootGroupBox;
				_rootGroupBox.Content = panel;

				foreach (var radio in VisualUtility.FindVisualChilds<RadioButton>(panel)) {
					// Checked is hooked before the initial selection below, so that selection
					// raises NormalPaperSelectionStateChanged once.
					radio.Checked += new RoutedEventHandler(NotifyPaperSelectionStateChanged);
					_formRadioButtonList.Add(radio);
				}
				if (_formRadioButtonList.Count > 0) {
					// Every radio button needs a Tag here, because a null Tag throws on ToString.
					var control = _formRadioButtonList.Find(x => x.Tag.ToString() == CurrentForm);

					//最後に選択していたフォームが見つかれば、そのフォームを選択状態にする 見つからなければ(=null)、最初のフォームを選択状態にする
					if (control != null) control.IsChecked = true;
					else {
						_formRadioButtonList[0].IsChecked = true;
					}
				}
				_isInitialized = true;
			}
		}


		/// <summary>
		/// The base always reports true; derived classes override this for their own paper kinds.
		/// </summary>
		public virtual bool IsNormalPaperSelected {
			get {
				return true;
			}
		}
		public event Action<bool> NormalPaperSelectionStateChanged;
		private void NotifyPaperSelectionStateChanged(object sender, RoutedEventArgs e) {
			if (NormalPaperSelectionStateChanged != null) {
				NormalPaperSelectionStateChanged(IsNormalPaperSelected);
			}
		}

		private void UpdateXdocumentSetting() {
			try {
				Xdoc.Descendants("帳票")
					.Where(chohyo => (string)chohyo.Attribute("帳票名") == CurrentChohyo)
					.FirstOrDefault()
					.SetAttributeValue("選択書式", CurrentForm);
			}
			catch {
				// The inner try discards failures while adding as well, such as a missing root
				// element.
				try{
					if ((from chohyo in Xdoc.Descendants("帳票")
						 where (string)chohyo.Attribute("帳票名") == CurrentChohyo
						 select chohyo).FirstOrDefault() == null)
						Xdoc.Element("印刷設定").Add(
							new XElement("帳票",
								new XAttribute("帳票名", CurrentChohyo),
								new XAttribute("選択書式", CurrentForm)));
				}catch{}

			}
		}

		public virtual void InitControl(bool isLimited) {
			RegistryPrinter = REGISTRY_PRINTER;
			RegistryFormType = REGISTRY_FORMTYPE;
		}
		protected virtual void OnFormChecked(object sender, RoutedEventArgs e) {
			// The sender must be a RadioButton with a Tag, since its Tag text becomes CurrentForm.
			CurrentForm = ((RadioButton)sender).Tag.ToString();
			
			try {
				CurrentWriter = ReadWriter();
			}
			catch {
				try {
					CurrentWriter = IWriterUtil.GetDefaultWriter();
				}
				catch { }
			}

			if (UpdateTaisho != null) {
				UpdateTaisho();
			}

			if (UpdatePrinter != null) {
				UpdatePrinter();
			}
		}

		public virtual double GetOldScaleSetting() {
			return 100;
		}
	}
}
