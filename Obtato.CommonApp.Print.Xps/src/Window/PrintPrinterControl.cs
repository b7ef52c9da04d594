/*
 * Lets the user pick an output device from a combo box filled from IWriterUtil.GetAllWriters,
 * shows that device's driver and port, and opens its property dialog. A selection change sets
 * CurrentWriter, reloads the ticket, refreshes the text blocks and raises InitPrintCopy,
 * InitPrintMargin and, unless UpdatePrinterControl caused the change, UpdatePreview. When the base
 * class raises UpdateSetting, the current writer's serialized device info is stored in Xdoc under
 * the current 帳票 and 書式 elements, and any missing elements are created. Selection is done by
 * index, so the combo order must match the device enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice;
using System.Xml.Linq;

namespace Obtato.CommonApp.Print.Window
{
	/// <summary>
	/// PrintPrinterControl.xaml の相互作用ロジック
	/// </summary>
	public partial class PrintPrinterControl : PrintControlBase
	{
		#region Field

		//プリンターの切り替わりイベントで呼ばれた場合のフラグ
		//そこからUpdatePreview()を呼ぶと二重に呼ばれる
		bool CalledFromFormControl { get; set; }

		#endregion
		/// <summary>
		/// 現在の対象のプリンター
		/// </summary>
		public IWriter Writer
		{
			// Each read enumerates all writers again and returns the first whose FullName equals
			// the selected combo text. Reading it also enables the property button only when a
			// match is found, so the button follows the selection.
			get
			{
				string printerName = PrinterCombo.SelectedItem as string;
				IEnumerable<IWriter> allOutputDevice = IWriterUtil.GetAllWriters();
				foreach (IWriter writer in allOutputDevice)
				{
					if (writer.FullName == printerName)
					{
						PropertyButton.IsEnabled = true;
						return writer;
					}
				}

                // Reached when nothing is selected or when the selected name is no longer among
                // the enumerated writers.
                PropertyButton.IsEnabled = false;
				return null;
			}
		}
		#region Event
		/// <summary>
		/// 印刷コピーコントロールを初期化するイベント
		/// </summary>
		public event Action InitPrintCopy;
		/// <summary>
		/// 印刷位置微調整を初期化するイベント
		/// </summary>
		public event Action InitPrintMargin;
		/// <summary>
		/// プリンターの切り替わりイベント以外でプレビュを更新するイベント
		/// </summary>
		public event Action UpdatePreview;
		#endregion
		#region Constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="incontext">PrintForm及びWindowPrintFormコントロールの機能を提供するインターフェース</param>
		/// <param name="path">ユーザ印刷設定ファイルの格納パス</param>
		/// <param name="defaultSettingPath">規定値の印刷設定ファイルの格納パス</param>
		/// <param name="mode">アプリケーションのスキン</param>
		public PrintPrinterControl(IPrintControlContext incontext, string path, string defaultSettingPath, ControlStyleMode mode)
			: base(incontext, path, defaultSettingPath, mode)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because PrinterCombo only exists after it.
			InitPrinterCombo();
			CalledFromFormControl = false;
			// Every constructor subscribes this handler, so settings saved by the base class also
			// record the selected printer and its ticket.
			base.UpdateSetting += new Action(UpdateXdocumentSetting);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="incontext">PrintForm及びWindowPrintFormコントロールの機能を提供するインターフェース</param>
		/// <param name="path">ユーザ印刷設定ファイルの格納パス</param>
		/// <param name="defaultSettingPath">規定値の印刷設定ファイルの格納パス</param>
		public PrintPrinterControl(IPrintControlContext incontext, string path, string defaultSettingPath)
			: base(incontext, path, defaultSettingPath)
		{
			InitializeComponent();
			InitPrinterCombo();
			CalledFromFormControl = false;
			this.UpdateSetting += new Action(UpdateXdocumentSetting);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="incontext">PrintForm及びWindowPrintFormコントロールの機能を提供するインターフェース</param>
		public PrintPrinterControl(IPrintControlContext incontext)
			: base(incontext)
		{
			InitializeComponent();
			InitPrinterCombo();
			CalledFromFormControl = false;
			this.UpdateSetting += new Action(UpdateXdocumentSetting);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PrintPrinterControl()
			: this(null)
		{

		}
		#endregion
		#region Method
		/// <summary>
		/// Handles the combo's SelectionChanged. ReadTicket failures are swallowed so the text
		/// blocks and dependent controls are still refreshed.
		/// </summary>
		private void OnPrinterChanged(object sender, SelectionChangedEventArgs e)
		{
			CurrentWriter = Writer;
			try
			{
				ReadTicket();
			}
			catch
			{
			}
			UpdateControls();
			// When UpdatePrinterControl caused the change, UpdatePreview is skipped here. The flag
			// is then cleared for the next user-driven change.
			if (this.UpdatePreview != null && !CalledFromFormControl)
			{
				UpdatePreview();
			}
			CalledFromFormControl = false;
		}

		private void UpdateXdocumentSetting()
		{
			// Tickets are stored per printer name, so nothing is written without a current writer.
			if (CurrentWriter == null)
			{
				return;
			}
			// The try path updates an existing 帳票/書式/プリンター chain. If any lookup yields null, the
			// next dereference throws, and the catch builds whatever part is missing.
			try
			{
				XElement chohyo = Xdoc.Descendants("帳票").Where(item => (string)item.Attribute("帳票名") == CurrentChohyo).FirstOrDefault();
				XElement syoshiki = chohyo.Elements("書式").Where(item => (string)item.Attribute("書式名") == CurrentForm).FirstOrDefault();
				// This is set before the プリンター lookup, so it is already stored when only that
				// lookup fails.
				syoshiki.SetAttributeValue("選択プリンター", CurrentWriter.FullName);
				XElement printerList = syoshiki.Elements("プリンター").Where(item => (string)item.Attribute("プリンター名") == CurrentWriter.FullName).FirstOrDefault();

				printerList.SetAttributeValue("Ticket", CurrentWriter.OutputDeviceInfo.SerializedObject());
			}
			catch
			{
				XElement chohyo = Xdoc.Descendants("帳票").Where(item => (string)item.Attribute("帳票名") == CurrentChohyo).FirstOrDefault();

				if (chohyo == null)
				{
					// No 帳票 element exists yet, so the whole chain is added under the 印刷設定 root
					// with this form as 選択書式.
					Xdoc.Element("印刷設定").Add(new XElement("帳票",
						new XAttribute("帳票名", CurrentChohyo),
						new XAttribute("選択書式", CurrentForm),
						new XElement("書式",
							new XAttribute("書式名", CurrentForm),
							new XAttribute("選択プリンター", CurrentWriter.FullName),
						new XElement("プリンター"
							, new XAttribute("プリンター名", CurrentWriter.FullName)
							, new XAttribute("Ticket", CurrentWriter.OutputDeviceInfo.SerializedObject())))));
				}
				else
				{
					XElement syoshiki = chohyo.Elements("書式").Where(item => (string)item.Attribute("書式名") == CurrentForm).FirstOrDefault();

					// The 帳票 exists but lacks this 書式, so the 書式 is added with its selected
					// printer and ticket.
					if (syoshiki == null)
					{
						chohyo.Add(
							new XElement("書式",
								new XAttribute("書式名", CurrentForm),
								new XAttribute("選択プリンター", CurrentWriter.FullName),
							new XElement("プリンター"
								, new XAttribute("プリンター名", CurrentWriter.FullName)
								, new XAttribute("Ticket", CurrentWriter.OutputDeviceInfo.SerializedObject())))
								);
					}
					else
					{
						// Both 帳票 and 書式 exist, so only this printer's プリンター entry was missing.
						syoshiki.Add(new XElement("プリンター"
								, new XAttribute("プリンター名", CurrentWriter.FullName)
								, new XAttribute("Ticket", CurrentWriter.OutputDeviceInfo.SerializedObject())));
					}
				}
			}
		}
		/// <summary>
		/// プロパティボタンを押した時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnPropertyClicked(object sender, RoutedEventArgs e)
		{
			if (Writer == null)
			{
				return;
			}
			// The matching OnCloseDialog sits in the finally block, so it runs even when the
			// property dialog fails.
			OnOpenDialog();
			try
			{
				try
				{
					// Before the dialog opens, a missing orientation is seeded from the first page
					// of the current document.
					if (Writer.OutputDeviceInfo.PageOrientation == null && CurrentDocument != null)
					{
						Writer.OutputDeviceInfo.PageOrientation = CurrentDocument.GetPageOrientation(0);
					}
					Writer.OpenProperty();
                    // Raised after the dialog so the copy control picks up settings changed there.
                    if (InitPrintCopy != null)
					{
                        InitPrintCopy();
					}
				}
				catch
				{
					// Any failure while opening properties is reported with the printer's name
					// instead of propagating.
					MessageBox.Show(Application.Current.MainWindow, Writer.FullName + "は操作できません", DialogTitle, MessageBoxButton.OK, MessageBoxImage.Stop);
				}
			}
			finally
			{
				OnCloseDialog();
			}
		}
		/// <summary>
		/// 選択されているプリンターの種類と場所を表示し、関連コントロールを初期化する
		/// </summary>
		private void UpdateControls()
		{
			IWriter writer = Writer;
			if (writer == null)
			{
                ShuruiTextBlock.Text = "";
                BashoTextBlock.Text = "";
			}
			else
			{
                ShuruiTextBlock.Text = writer.DriverName;
                BashoTextBlock.Text = writer.PortName;
			}
            // Raised whether or not a writer was found, so the dependent controls always
            // reinitialise.
            if (InitPrintCopy != null)
            {
                InitPrintCopy();
            }
            if (InitPrintMargin != null)
            {
                InitPrintMargin();
            }
		}
		/// <summary>
		/// プリンター一覧を格納
		/// </summary>
		private void InitPrinterCombo()
		{
			if (PrinterCombo.Items.Count > 0)
			{
				// Clearing first keeps repeated calls from duplicating entries.
				PrinterCombo.Items.Clear();
			}

			IEnumerable<IWriter> allOutputDevice = IWriterUtil.GetAllWriters();
			foreach (IWriter writer in allOutputDevice)
			{
				// Only FullName is stored, and the Writer property maps the text back to a device
				// by that name.
				PrinterCombo.Items.Add(writer.FullName);
			}
		}
		/// <summary>
		/// 指定したプリンタ名のプリンタを選択状態にする（ない場合は規定のプリンタ）
		/// </summary>
		/// <param name="writer"></param>
		private void ChangeSelectedPrinter(IWriter writer)
		{
			// The loop index lines up with the combo index because both come from the same
			// enumeration order. Example: devices [A, B, C], requested X, default B gives index -1
			// and def_index 1, so B is selected.
			IEnumerable<IWriter> allOutputDevice = IWriterUtil.GetAllWriters();
			int i = 0;
			int index = -1;
			IWriter def_writer = null;
			try
			{
				// If the default printer cannot be read, the fallback below goes straight to index
				// 0.
				def_writer = IWriterUtil.GetDefaultWriter();
			}
			catch
			{ }
			int def_index = -1;
			foreach (IWriter ow in allOutputDevice)
			{
				// writer must not be null, because its FullName is read for every device. If
				// several names match, the last one wins.
				if (ow.FullName == writer.FullName)
				{
					index = i;
				}
				if (def_writer != null && ow.FullName == def_writer.FullName)
				{
					def_index = i;
				}
				i++;
			}
			if (index != -1)
			{
				PrinterCombo.SelectedIndex = index;
			}
			else if (def_index != -1)
			{
				PrinterCombo.SelectedIndex = def_index;
			}
			else
			{
				PrinterCombo.SelectedIndex = 0;
			}

			try
			{
				// Called here because SelectionChanged does not fire when the index is already the
				// chosen one, so OnPrinterChanged would not reload the ticket.
				ReadTicket();
			}
			catch
			{
			}
		}
		private void Combo_GotFocus(object sender, RoutedEventArgs e)
		{
			ComboBox combo = sender as ComboBox;
			if (combo != null)
			{
				combo.Opacity = 1;
			}
		}

		private void Combo_LostFocus(object sender, RoutedEventArgs e)
		{
			ComboBox combo = sender as ComboBox;
			if (combo != null)
			{
				// In the KaikeiShinkoku style the combo is invisible unless it has focus.
				if (ControlStyle == ControlStyleMode.KaikeiShinkoku)
				{
					combo.Opacity = 0;
				}
				else
				{
					combo.Opacity = 1;
				}
			}
		}
	
		#endregion

		/// <summary>
		/// 現在のプリンターを選択状態にし、コントロールを更新する
		/// </summary>
		public void UpdatePrinterControl()
		{
			IWriter writer = CurrentWriter;
			// Suppresses UpdatePreview in OnPrinterChanged while the selection is set from code.
			CalledFromFormControl = true;
			ChangeSelectedPrinter(writer);
			// Cleared again here because OnPrinterChanged does not run when the index is
			// unchanged. UpdateControls then refreshes the display in either case.
			CalledFromFormControl = false;
            UpdateControls();
		}
	}
}
