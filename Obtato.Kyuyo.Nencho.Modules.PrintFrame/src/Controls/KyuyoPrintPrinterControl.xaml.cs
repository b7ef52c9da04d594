/*
 * Shows every available output writer, ordinary printers and file writers alike, in a combo box by
 * full name, and keeps the selected writer, its saved print ticket and the related controls in
 * step. When the selection changes, the control reads the saved ticket, resets copies to 1, fills
 * in a default page orientation from the report's model and raises the copy, margin and scale init
 * events. It also asks for a preview update, unless UpdatePrinterControl caused the change. When
 * the base class raises UpdateSetting, the chosen writer and its serialized ticket are written
 * into the settings XDocument under the current report and form. The report name and Unity
 * container from the three-argument constructor are used to resolve the report's printer, model
 * and presenter.
 */
using System;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Xml.Linq;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice;
using Obtato.CommonApp.Print.OutputDevice.PDF;
using Obtato.CommonApp.Print.Window;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Exceptions;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Common.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls
{
    /// <summary>
    /// PrintPrinterControl.xaml の相互作用ロジック
    /// </summary>
    public partial class KyuyoPrintPrinterControl : PrintControlBase
    {
        /// <summary>
        /// Registration name used to resolve the report's KyuyoPrinterBase and
        /// IModelCollectionForPrint from the container.
        /// </summary>
        string _printReportName;
        /// <summary>
        /// Set only by the report-name constructor; the other constructors leave it null, so the
        /// default-orientation and configuration-refresh steps that check it are skipped.
        /// </summary>
        IUnityContainer _container;

        /// <summary>
        /// Maps the combo's selected string back to a writer by comparing FullName against every
        /// writer, returning the first match. A getter with a side effect: a match enables
        /// PropertyButton, and no match (or a non-string selection) disables it and returns null.
        /// </summary>
        public IWriter Writer
        {
            get
            {
                if (PrinterCombo.SelectedItem is string)
                {
                    foreach (IWriter writer in IWriterUtil.GetAllWriters())
                    {
                        if (writer.FullName == (string)PrinterCombo.SelectedItem)
                        {
                            this.PropertyButton.IsEnabled = true;
                            return writer;
                        }
                    }
                }
                this.PropertyButton.IsEnabled = false;
                return null;
            }
        }

        #region デリゲート
        /// <summary>
        /// Raised together by UpdateControls after a printer change; InitPrintCopy is also raised
        /// after the printer property dialog closes.
        /// </summary>
        public event Action InitPrintCopy;
        public event Action InitPrintMargin;
        public event Action InitPrintScale;

        /// <summary>
        /// Raised after a selection change, but not while CalledFromFormControl is set.
        /// </summary>
        public event Action UpdatePreview;
        #endregion

        #region new部分
        /// <summary>
        /// Set only for the duration of UpdatePrinterControl's reselection, so that a programmatic
        /// selection does not trigger a preview update.
        /// </summary>
        private bool CalledFromFormControl { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// With string.Empty as the first argument this chains to the report-name constructor with
        /// no context and no container. That leaves _container null.
        /// </summary>
        public KyuyoPrintPrinterControl()
            : this(string.Empty, null, null)
        {
            //フレームワークを利用するときは、このコンストラクタは使わない。
            //デザイナ用
            SetupDialog();
        }

        /// <summary>
        /// Path-based constructor; _container is never set here, so container-dependent steps are
        /// skipped for instances built this way.
        /// </summary>
        public KyuyoPrintPrinterControl(IPrintControlContext incontext, string path, string defaultSettingPath)
            : base(incontext, path, defaultSettingPath)
        {
            InitializeComponent();
            // Throws PrinterZeroException when no writers exist, so construction fails rather than
            // showing an empty list.
            InitPrinterCombo();

            //new
            CalledFromFormControl = false;

            // Ties the base class's UpdateSetting event to writing the current writer into the
            // settings XDocument.
            this.UpdateSetting += this.UpdateXdocumentSetting;
            SetupDialog();
        }

        public KyuyoPrintPrinterControl(string printReportName, IPrintControlContext incontext, IUnityContainer container)
            : base(incontext)
        {
            InitializeComponent();
            InitPrinterCombo();

            //new
            CalledFromFormControl = false;

            this.UpdateSetting += this.UpdateXdocumentSetting;

            this._printReportName = printReportName;
            this._container = container;

            SetupDialog();
        }
        #endregion

        #region ダイアログダイアログ

        /// <summary>
        /// ダイアログを開く
        /// </summary>
        void OnOpenDialogAction()
        {
            // Ordinary printers return here; only PDF or file-dialog writers get the file-naming
            // message.
            if (!this.IsSelectingDocumentWriter())
            {
                return;
            }

            // 現在設定されている値からメッセージを置き換え
            string pdfMessage = null;
            // The printer registration for this report decides which naming message applies.
            KyuyoPrinterBase printer = _container.Resolve<KyuyoPrinterBase>(this._printReportName);
            // The MultiMapping printer and the named A4 and page forms all get the per-page naming
            // message. Each form name is compared only when CurrentForm is non-null.
            if ((printer is MultiMappingKyuyoPrinter
                    || (!string.IsNullOrEmpty(this.CurrentForm) 
                         && (this.CurrentForm.Equals("A4単票_普通紙給与所得の源泉徴収票_モノクロ(受給者交付用)") 
                             || this.CurrentForm.Equals("A4単票_普通紙給与支払報告書(個人別明細書)_モノクロ(1枚に2人分を印刷)"))))
                || (this.CurrentForm != null && this.CurrentForm.Equals("ページ_弥生給与支払報告書(個人別明細書:1枚に2人分を印刷)")))
            {
                pdfMessage = "PDFまたはXPSファイルを作成する場合、\nファイルはページ毎に作成されます。\nファイル名の最後に、ページ番号を\n自動的に挿入します。\n";
            }
            else if (printer is EmployeeKyuyoPrinter)
            {

                // Reached only when neither the MultiMapping type nor any of the three form names
                // matched, so those forms get the per-page message even with an employee printer.
                pdfMessage = "PDFまたはXPSファイルを作成する場合、\nファイルは選択した人数分作成されます。\nファイル名の最後に、従業員コードと\n従業員の氏名を自動的に挿入します。\nまた、従業員コードと従業員名に含まれる\n「\\ / : * ? \" < > |」はファイル名に使用\nできないため、「-」に置換し作成されます。";
            }

            // Any other printer type shows nothing before the dialog opens.
            if (pdfMessage != null)
            {
                MessageUtil.CommonMessageBoxShow(VisualUtility.FindVisualParent<Window>(this)
                    , pdfMessage
                    , "PDFまたはXPSファイルを作成"
                    , MessageBoxButton.OK
                    , MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// ダイアログ用属性の初期化
        /// </summary>
        void SetupDialog()
        {
            // Installs OnOpenDialogAction as the base class's OnOpenDialog callback; every
            // constructor path calls this.
            this.OnOpenDialog = this.OnOpenDialogAction;
        }
        #endregion

        #region プリントフレームワークIF
        /// <summary>
        /// 印刷実行処理
        /// ※PDF,XPS出力専用となるため、Obtato.CommonApp.Printの本体には何も処理をしないように修正。
        /// フレームワークの実装で印刷要求処理まで記載しているが不具合が発生するため
        /// </summary>
        public bool ExecPrint(OutputDocument outputDocument)
        {
            // Reports failure without using outputDocument.
            return false;
        }
        #endregion

        /// <summary>
        /// Fills in the model's default orientation only when the writer has none yet, so an
        /// orientation restored by ReadTicket is kept. Example: a saved ticket with Landscape wins
        /// over a model default of Portrait.
        /// </summary>
        void ApplyDefaultTicket()
        {
            if (_container != null && (!this.CurrentWriter.OutputDeviceInfo.PageOrientation.HasValue))
            {
                IModelCollectionForPrint model = _container.Resolve<IModelCollectionForPrint>(this._printReportName);
                if (model.DefaultPageOrientation.HasValue)
                {
                    this.CurrentWriter.OutputDeviceInfo.PageOrientation = model.DefaultPageOrientation;
                }
            }
        }

        #region イベントハンドラ

        void OnPrinterChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reading Writer here also enables or disables PropertyButton to match the new
            // selection.
            this.CurrentWriter = this.Writer;

            //とりあえず、ここで設定保存したやつを使う処理
            try
            {
                // A missing or unreadable saved ticket is ignored, and the writer keeps its
                // current settings.
                this.ReadTicket();
            }
            catch
            {
            }
            try
            {
                // Copies are forced to 1 on every printer change, even if the saved ticket held
                // another count; a failure is only logged.
                this.CurrentWriter.OutputDeviceInfo.Copy = 1;
            }
            catch
            {
                Logger.Instance.Warn("部数の設定に失敗");
            }
            // Runs after ReadTicket so that only an orientation the saved ticket left empty is
            // filled in.
            this.ApplyDefaultTicket();

            // Lets the copy, margin and scale controls reread the new writer's settings.
            this.UpdateControls();

            //プレビューを更新求む
            if (this.UpdatePreview != null && !this.CalledFromFormControl)
            {
                this.UpdatePreview();
            }

            // The flag is cleared here and in UpdatePrinterControl, so it suppresses only the one
            // selection change that follows UpdatePrinterControl.
            this.CalledFromFormControl = false;
            // Lets the presenter refresh its configuration for the new writer; skipped when there
            // is no container.
            if (_container != null)
            {
                _container.Resolve<PrintViewPresenter>().UpdateConfiguration();
            }
        }

        /// <summary>
        /// このコントロールでカレントにしたプリンターの情報を
        /// XDocumentに記載するメソッド
        /// </summary>
        void UpdateXdocumentSetting()
        {
            // The fast path assumes the report, form and printer elements all exist. If a lookup
            // finds nothing, FirstOrDefault returns null and the next member access throws, which
            // sends control to the catch block that creates the missing pieces.
            try
            {
                XElement printElement = this.Xdoc.Descendants("帳票")
                    .Where(chohyo =>
                        (string)chohyo.Attribute("帳票名") == this.CurrentChohyo)
                    .FirstOrDefault()
                    .Elements("書式")
                    .Where(syoshiki =>
                        (string)syoshiki.Attribute("書式名") == this.CurrentForm)
                    .FirstOrDefault();

                // Runs before the printer lookup, so when only the printer element is missing,
                // 選択プリンター is already updated before the throw.
                printElement.SetAttributeValue("選択プリンター", this.CurrentWriter.FullName);
                               
                printElement.Elements("プリンター")
                    .Where(printer =>
                        (string)printer.Attribute("プリンター名") == this.CurrentWriter.FullName)
                    .FirstOrDefault()
                    .SetAttributeValue("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject());
            }
            catch
            {
                #region 新規でプリンターと書式かを書き込み
                // Example: report and form exist but this writer has no プリンター element yet, so the
                // last branch appends one. A missing report appends a whole 帳票 tree under the root
                // 印刷設定; any failure in this block is swallowed.
                try
                {
                    XElement chohyoElement = this.Xdoc.Descendants("帳票")
                        .Where(chohyo =>
                            (string)chohyo.Attribute("帳票名") == this.CurrentChohyo)
                        .FirstOrDefault();

                    if (chohyoElement == null)
                    {
                        this.Xdoc.Element("印刷設定").Add(
                                new XElement("帳票",
                                    new XAttribute("帳票名", this.CurrentChohyo),
                                    new XAttribute("選択書式", this.CurrentForm),
                                    new XElement("書式",
                                        new XAttribute("書式名", this.CurrentForm),
                                        new XAttribute("選択プリンター", this.CurrentWriter.FullName),
                                        new XElement("プリンター",
                                            new XAttribute("プリンター名", this.CurrentWriter.FullName),
                                            new XAttribute("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject())))));
                    }
                    else
                    {
                        XElement syoshikiElement = chohyoElement.Elements("書式")
                        .Where(syoshiki =>
                            (string)syoshiki.Attribute("書式名") == this.CurrentForm)
                        .FirstOrDefault();

                        if (syoshikiElement == null)
                        {
                            chohyoElement.Add(
                                new XElement("書式",
                                    new XAttribute("書式名", this.CurrentForm),
                                    new XAttribute("選択プリンター", this.CurrentWriter.FullName),
                                    new XElement("プリンター",
                                        new XAttribute("プリンター名", this.CurrentWriter.FullName),
                                        new XAttribute("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject()))));
                        }
                        else
                        {
                            syoshikiElement.Add(new XElement("プリンター",
                                new XAttribute("プリンター名", this.CurrentWriter.FullName),
                                new XAttribute("Ticket", this.CurrentWriter.OutputDeviceInfo.SerializedObject())));
                        }
                    }
                }
                catch
                {

                }
                #endregion
            }
        }

        void OnPropertyClicked(object sender, RoutedEventArgs e)
        {
            if (this.Writer != null)
            {
                try
                {
                    // Captured before the dialog so that orientation and media-size changes can be
                    // detected afterwards.
                    PrintTicket printTicketBefore = this.Writer.OutputDeviceInfo.InternalObject as PrintTicket;
                    
                    if (!this.Writer.OutputDeviceInfo.PageOrientation.HasValue && this.CurrentDocument != null)
                    {
                        // Seeds the dialog with the first page's orientation when the writer has
                        // none and a document is loaded.
                        this.Writer.OutputDeviceInfo.PageOrientation = this.CurrentDocument.GetPageOrientation(0);
                    }
                    // The owning window's handle is passed so the property dialog opens over this
                    // window.
                    IntPtr hwnd = new System.Windows.Interop.WindowInteropHelper(VisualUtility.FindVisualParent<Window>(this)).Handle;
                    this.Writer.OpenProperty(hwnd);
                    if (InitPrintCopy != null)
                    {
                        InitPrintCopy();
                    }
                    //new
                    PrintTicket printTicketAfter = this.Writer.OutputDeviceInfo.InternalObject as PrintTicket;
                    // The configuration is refreshed only for real printers, and only when
                    // orientation or media size changed in the dialog.
                    if (!this.IsSelectingDocumentWriter() && IsChangedPrintTicket(printTicketBefore, printTicketAfter))
                    {
                        _container.Resolve<PrintViewPresenter>().UpdateConfiguration();
                    }
                }
                catch
                {
                    // Any exception from the dialog or the comparison shows a message naming the
                    // writer instead of propagating.
                    MessageUtil.ShowErrorMessage(VisualUtility.FindVisualParent<Window>(this), "{0}は操作できません", Writer.FullName);
                }
            }
        }

        /// <summary>
        /// 印刷設定が変更されたかどうかを判定します
        /// </summary>
        /// <param name="beforeTicket">変更前の印刷設定</param>
        /// <param name="afterTicket">変更後の印刷設定</param>
        /// <returns>変更されたかどうか</returns>
        bool IsChangedPrintTicket(PrintTicket beforeTicket, PrintTicket afterTicket)
        {
            // Other ticket settings such as copies are ignored. Example: Portrait before and
            // Landscape after makes the orientation check false, so this returns true.
            return !(beforeTicket.PageOrientation.Equals(afterTicket.PageOrientation) && beforeTicket.PageMediaSize.Equals(afterTicket.PageMediaSize));
        }

        /// <summary>
        /// プリンターが発行するだけのプリンターを指しているかどうかを判定します
        /// </summary>
        /// <returns>ファイル出力用プリンターかどうか</returns>
        bool IsSelectingDocumentWriter()
        {
            // A PDFWriter or any FileDialogableWriterBase writer counts as file output; everything
            // else is treated as a printer.
            if (this.Writer is PDFWriter)
            {
                return true;
            }
            if (this.Writer is FileDialogableWriterBase)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region メソッド

        void UpdateControls()
        {
            // Each event is raised only if it has subscribers, in the order copy, margin, scale.
            if (InitPrintCopy != null)
            {
                InitPrintCopy();
            }
            if (InitPrintMargin != null)
            {
                InitPrintMargin();
            }
            if (InitPrintScale != null)
            {
                InitPrintScale();
            }
        }

        /// <summary>
        /// The combo holds FullName strings, not writer objects, and Writer and
        /// ChangeSelectedPrinter rely on that to find writers by name.
        /// </summary>
        void InitPrinterCombo()
        {
            if (PrinterCombo.Items.Count > 0)
            {
                PrinterCombo.Items.Clear();
            }
            if (IWriterUtil.GetAllWriters().Count() > 0)
            {
                foreach (var item in IWriterUtil.GetAllWriters())
                {
                    PrinterCombo.Items.Add(item.FullName);
                }
            }
            else
            {
                throw new PrinterZeroException();
            }
        }

        /// <summary>
        /// Item positions are matched to combo indexes by assuming GetAllWriters lists writers in
        /// the same order InitPrinterCombo added them. The writer argument must be non-null.
        /// </summary>
        void ChangeSelectedPrinter(IWriter writer)
        {
            int index = 0;
            int currentIndex = -1;
            IWriter defaultWriter = null;

            try
            {
                // Failing to get the system default writer just leaves no fallback.
                defaultWriter = IWriterUtil.GetDefaultWriter();
            }
            catch
            {
            }

            int defaultIndex = -1;


            foreach (var item in IWriterUtil.GetAllWriters())
            {
                // If names repeat, the last match wins because later matches overwrite the index.
                if (item.FullName == writer.FullName)
                {
                    currentIndex = index;
                }
                if (defaultWriter != null && item.FullName == defaultWriter.FullName)
                {
                    defaultIndex = index;
                }
                index++;
            }

            // Priority: the requested writer, then the system default, then the first item.
            // Example: writers A, B, C with X requested and B as default selects index 1.
            if (currentIndex != -1)
            {
                PrinterCombo.SelectedIndex = currentIndex;
            }
            else if (defaultIndex != -1)
            {
                PrinterCombo.SelectedIndex = defaultIndex;
            }
            else
            {
                PrinterCombo.SelectedIndex = 0;
            }

            //とりあえず、ここで設定保存したやつを使う処理
            try
            {
                // Repeats the ticket steps of OnPrinterChanged so they also apply when the index
                // did not change and no selection event fires.
                this.ReadTicket();
            }
            catch
            {
            }
            try
            {
                this.CurrentWriter.OutputDeviceInfo.Copy = 1;
            }
            catch
            {
                Logger.Instance.Warn("部数の設定に失敗");
            }

            this.ApplyDefaultTicket();
        }
        #endregion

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
                // In Simple style the combo is only made transparent; it keeps its layout space
                // and can still receive input.
                if (this.ControlStyle == ControlStyleMode.Simple)
                {
                    combo.Opacity = 0;
                }
                else
                {
                    combo.Opacity = 1;
                }
            }

        }

        /// <summary>
        /// このコントロール内でカレントにあるプリンター情報を
        /// 帳票の形式に合わせて更新する。
        /// 
        /// 外部から呼ばれるときはCurrentWriterをセットしたあと
        /// このメソッドを呼びだす
        /// </summary>
        public void UpdatePrinterControl()
        {
            // The caller must set CurrentWriter first; it is captured here and passed on as the
            // writer to reselect.
            IWriter currentWriter = this.CurrentWriter;

            this.CalledFromFormControl = true;

            this.ChangeSelectedPrinter(currentWriter);
            this.CalledFromFormControl = false;
            // Called explicitly because setting the combo to its existing index raises no
            // selection change, so the init events would otherwise not run.
            this.UpdateControls();
        }

        private void ObtatoPrintControl_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
