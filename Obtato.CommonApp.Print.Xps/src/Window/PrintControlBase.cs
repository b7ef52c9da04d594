/*
 * Provides the base WPF control for the print settings screens. All of its state lives in one
 * context object, so controls built from the same context see the same 帳票, form, writer, margins
 * and loaded settings XDocument. InitialSetting loads the settings file and then runs ReadForm,
 * ReadWriter, ReadMargin and ReadTicket in that order, and each step filters on a value that an
 * earlier step set. The XML holds 帳票 elements (帳票名, 選択書式) that contain 書式 elements (書式名, 選択プリンター).
 * Each 書式 contains プリンター elements with プリンター名, Ticket, 上余白 and 左余白 attributes. SaveCommonSetting
 * runs the UpdateSetting callback and then writes the document back to the settings path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml.Linq;
using Obtato.CommonApp.Print.OutputDevice;

namespace Obtato.CommonApp.Print.Window
{
    /// <summary>
    /// 印刷UIのコモンクラスです。
    /// </summary>
    public class PrintControlBase : UserControl , IPrintSetting
    {
        #region PrintControlContext
        /// <summary>
        /// Holds every piece of settings state. Because this is a private nested type, the
        /// constructor reuses a context only when it came from another PrintControlBase's
        /// PrintContext; any other IPrintControlContext gets a fresh one.
        /// </summary>
        private class PrintControlContext : IPrintControlContext
        {
            internal OutputDocument OutputDocument { get; set; }
            internal string XMLPath { get; set; }
            internal string CurrentChohyo { get; set; }
            internal string CurrentForm { get; set; }
            internal IWriter CurrentWriter { get; set; }
            internal double UpperMargin { get; set; }
            internal double LeftMargin { get; set; }
            /// <summary>
            /// Multicast callback that SaveCommonSetting runs before writing the file. Subclasses
            /// append to it, so each control built on a shared context adds its own handler here.
            /// </summary>
            internal Action UpdateSetting { get; set; }
            internal XDocument Xdoc { get; set; }
            internal Action OnOpenDialog { get; set; }
            internal Action OnCloseDialog { get; set; }
            internal bool StopUpdate { get; set; }
        }
        #endregion

        /// <summary>
        /// Set once in the constructor and never null afterwards; every property below reads and
        /// writes through it.
        /// </summary>
        private PrintControlContext context;
        /// <summary>
        /// Static, so one title is shared by every control in the process.
        /// </summary>
        public static string DialogTitle { get; set; }

        /// <summary>
        /// 印刷UIコンテキスト
        /// </summary>
        public IPrintControlContext PrintContext
        {
            // Pass this to another control's constructor to make both controls share the same
            // settings state.
            get { return this.context; }
        }

        /// <summary>
        /// 現在参照している帳票名称
        /// </summary>
        public string CurrentChohyo
        {
            get { return context.CurrentChohyo; }
            set { context.CurrentChohyo = value; }
        }

        /// <summary>
        /// 現在参照している書式名称
        /// </summary>
        protected string CurrentForm
        {
            get { return context.CurrentForm; }
            set { context.CurrentForm = value; }
        }

        /// <summary>
        /// 現在参照しているライタ
        /// </summary>
        public IWriter CurrentWriter
        {
            get { return context.CurrentWriter; }
            set { context.CurrentWriter = value; }
        }

        /// <summary>
        /// 印刷ドキュメント
        /// </summary>
        public OutputDocument CurrentDocument
        {
            get { return context.OutputDocument; }
            set { context.OutputDocument = value; }
        }

        /// <summary>
        /// 現在参照している上部余白
        /// </summary>
        protected double CurrentUpperMargin
        {
            get { return context.UpperMargin; }
            set { context.UpperMargin = value; }
        }

        /// <summary>
        /// 現在参照している左部余白
        /// </summary>
        protected double CurrentLeftMargin
        {
            get { return context.LeftMargin; }
            set { context.LeftMargin = value; }
        }

        /// <summary>
        /// ダイアログオープン時のコールバックデリゲート
        /// </summary>
        public Action OnOpenDialog
        {
            // A missing callback comes back as a new no-op action, so callers can invoke the
            // result without a null check.
            get { return context.OnOpenDialog ?? new Action(() => { }); }
            set { context.OnOpenDialog = value; }
        }

        /// <summary>
        /// ダイアログクローズ時のコールバックデリゲート
        /// </summary>
        public Action OnCloseDialog
        {
            // Uses the same no-op fallback as OnOpenDialog.
            get { return context.OnCloseDialog ?? new Action(() => { }); }
            set { context.OnCloseDialog = value; }
        }

        /// <summary>
        /// 印刷ドキュメントマージン編集
        /// </summary>
        public Action MarginChange
        {
            get
            {
                // Each get builds a new action. The margins are read when the action runs, not
                // when it is fetched, so it applies whatever values are current at that moment.
                Action margin = new Action(() =>
                {
                    if (CurrentDocument != null)
                    {
                        // Converts millimetres to device-independent pixels: dividing by 2.54 and
                        // then by 10 is the same as dividing by 25.4 millimetres per inch. For
                        // example, a 10 mm margin at 96 dpi gives 10 / 2.54 * 96 / 10 ≈ 37.8.
                        Func<double, double, double> mmToDIP =
                            (double _mm, double _dpi) =>
                            {
                                return _mm / 2.54 * _dpi / 10.0;
                            };

                        // 印刷面数分ループ
                        for (int i = 0; i < CurrentDocument.MaxPageNo; i++)
                        {
                            // Pages are fetched by index from 0 up to MaxPageNo - 1. A page whose
                            // visual is not a FixedPage is left untouched.
                            DocumentPage page = CurrentDocument.GetPaginatorSource().DocumentPaginator.GetPage(i);

                            // FixedPage
                            FixedPage fixedPage = page.Visual as FixedPage;
                            if (fixedPage != null)
                            {
                                // FixedPage子要素ごと
                                foreach (UIElement child in fixedPage.Children)
                                {
                                    // Every child gets the same absolute Left and Top, which
                                    // replace any earlier position rather than adding to it, so
                                    // running the action twice gives the same layout.
                                    child.SetValue(FixedPage.LeftProperty, mmToDIP(CurrentLeftMargin, 96.0));
                                    child.SetValue(FixedPage.TopProperty, mmToDIP(CurrentUpperMargin, 96.0));
                                }
                            }
                        }
                    }
                });
                return margin;
            }
        }

        /// <summary>
        /// コントローラーの更新依頼フラグ
        /// </summary>
        public bool StopUpdate
        {
            get { return context.StopUpdate; }
            set { context.StopUpdate = value; }
        }

        /// <summary>
        /// コントロールスタイル
        /// </summary>
        public ControlStyleMode ControlStyle
        {
            get { return _controlStyleMode; }
            set { _controlStyleMode = value; }
        }
        /// <summary>
        /// The backing field is static although ControlStyle is an instance property, so setting
        /// the style on one control changes it for all controls, including those built with a
        /// different context.
        /// </summary>
        private static ControlStyleMode _controlStyleMode = ControlStyleMode.KaikeiShinkoku;

        /// <summary>
        /// コントローラスタイル①
        /// </summary>
        public enum ControlStyleMode
        {
            /// <summary>
            /// 会計申告スタイル
            /// </summary>
            KaikeiShinkoku,
            /// <summary>
            /// 販売ライトスタイル
            /// </summary>
            HanbaiLight,
            /// <summary>
            /// 標準スタイル
            /// </summary>
            Standard,
            /// <summary>
            /// Styles the payroll print screens set and test on their own controls.
            /// </summary>
            Simple,
            PaperSizeOnly,
            Portrate,
            Editable,
            Model,
            IndexPart
        }

        /// <summary>
        /// Xdocumentクローン
        /// </summary>
        protected XDocument Xdoc
        {
            get { return context.Xdoc; }
            set { context.Xdoc = value; }
        }

        /// <summary>
        /// UpdateSettingクローン
        /// </summary>
        protected Action UpdateSetting
        {
            get { return context.UpdateSetting; }
            set { context.UpdateSetting = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path">XDocument保存ファイル名</param>
        /// <param name="defaultSettingPath">デフォルトファイルパス</param>
        /// <param name="mode">コントローラスタイル</param>
        public PrintControlBase(IPrintControlContext incontext, String path, String defaultSettingPath, ControlStyleMode mode)
            : this(incontext)
        {
            // The path is stored before the existence check because CreateXMLFile reads it from
            // the context.
            context.XMLPath = path;
            if (!System.IO.File.Exists(context.XMLPath))
            {
                this.CreateXMLFile(defaultSettingPath);
            }
            this.ControlStyle = mode;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="incontext">印刷UIコンテキスト</param>
        /// <param name="path">XDocument保存ファイル名</param>
        /// <param name="defaultSettingPath">デフォルトファイルパス</param>
        public PrintControlBase(IPrintControlContext incontext, string path, string defaultSettingPath)
            : this(incontext, path, defaultSettingPath, ControlStyleMode.KaikeiShinkoku) { }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="incontext"></param>
        public PrintControlBase(IPrintControlContext incontext)
        {
            // Only this class's own context type is adopted; null or a different implementation
            // yields a new, unshared context.
            if (incontext is PrintControlBase.PrintControlContext)
            {
                this.context = incontext as PrintControlBase.PrintControlContext;
            }
            else
            {
                this.context = new PrintControlBase.PrintControlContext();
            }

        }
        /// <summary>
        /// No settings path is set here, so XMLPath stays null; InitialSetting then finds no file
        /// and starts from an empty 印刷設定 document.
        /// </summary>
        public PrintControlBase()
            : this(null)
        {
        }

        /// <summary>
        /// 新規XMLを作成します
        /// </summary>
        /// <param name="defaultSettingPath"></param>
        private void CreateXMLFile(String defaultSettingPath)
        {
            // Makes sure the folder of the settings path exists, so a later SaveCommonSetting can
            // write the file there. The file itself is written only by Xdoc.Save.
            String folder = System.IO.Path.GetDirectoryName(context.XMLPath);
            if (!System.IO.Directory.Exists(folder))
            {
                System.IO.Directory.CreateDirectory(folder);
            }
  
        }

        internal static void ClearStaticFields()
        {
        }

        /// <summary>
        /// ローカルファイルへの保存処理
        /// </summary>
        public void SaveCommonSetting()
        {
            // The callback runs first so that controls can copy their current selections into Xdoc
            // before it is saved. Xdoc must already be set, as InitialSetting does.
            if (context.UpdateSetting != null)
            {
                context.UpdateSetting();
            }
            Xdoc.Save(context.XMLPath);
        }

        #region 設定読込

        /// <summary>
        /// 初期化
        /// 帳票設定
        /// </summary>
        /// <param name="chohyoName"></param>
        public void InitialSetting(string chohyoName)
        {
            // Resets the current selection to defaults before reading, so any step below that
            // fails leaves these values in place.
            this.CurrentChohyo = chohyoName;
            this.CurrentForm = "";
            try
            {
                // If getting the default writer fails, CurrentWriter stays null. ReadMargin and
                // ReadTicket, which use its FullName, then fail and are skipped unless ReadWriter
                // finds a writer.
                this.CurrentWriter = IWriterUtil.GetDefaultWriter();
            }
            catch { }
            this.CurrentUpperMargin = 0.0;
            this.CurrentLeftMargin = 0.0;

            try
            {
                if (System.IO.File.Exists(context.XMLPath))
                {
                    // If loading throws, Xdoc keeps its previous value and the steps below still
                    // run against it.
                    Xdoc = XDocument.Load(context.XMLPath);
                }
                else
                {
                    // Without a settings file there is nothing to read, so an empty document with
                    // only the 印刷設定 root is created. The method then returns with the defaults set
                    // above.
                    Xdoc = new XDocument(
                        new XDeclaration("1.0", "utf-8", "yes"),
                            new XElement("印刷設定"));
                    return;
                }
            }
            catch { }

            try
            {
                // Order matters here. ReadForm sets CurrentForm, which ReadWriter, ReadMargin and
                // ReadTicket filter on, and ReadMargin and ReadTicket also filter by the writer
                // that ReadWriter picks. Each step has its own catch, so one missing entry does
                // not stop the rest.
                ReadForm();
            }
            catch { }
            try
            {
                this.CurrentWriter = ReadWriter();
            }
            catch { }
            try
            {
                ReadMargin();
            }
            catch { }
            try
            {
                ReadTicket();
            }
            catch { }
        }

        /// <summary>
        /// Applies the print ticket string saved for the current 帳票, 書式 and printer to the current
        /// writer.
        /// </summary>
        protected void ReadTicket()
        {
            if (this.CurrentWriter != null
                    && this.CurrentWriter.OutputDeviceInfo != null)
            {
                // Orientation is cleared first, so it stays unset if the lookup below throws
                // before a ticket is applied.
                this.CurrentWriter.OutputDeviceInfo.PageOrientation = null;
            }
            IEnumerable<XElement> chohyos = from chohyo in Xdoc.Descendants("帳票")
                                            where (string)chohyo.Attribute("帳票名") == this.CurrentChohyo
                                            select chohyo;
            if (chohyos == null || chohyos.FirstOrDefault() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", this.CurrentChohyo));
            }
            IEnumerable<XElement> shoshikis = from tmpSyoshiki in chohyos.FirstOrDefault().Elements("書式")
                                              where (string)tmpSyoshiki.Attribute("書式名") == this.CurrentForm
                                              select tmpSyoshiki;
            if (shoshikis == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", this.CurrentForm));
            }
            String printerName = this.CurrentWriter.FullName;
            // Searches the プリンター children of every matching 書式 and takes the first whose プリンター名
            // equals the writer's FullName.
            IEnumerable<XElement> printers = from p in shoshikis.Elements("プリンター")
                                             where (string)p.Attribute("プリンター名") == printerName
                                             select p;
            if (printers == null || printers.FirstOrDefault() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", printerName));
            }
            XElement printer = printers.FirstOrDefault();

            // A missing Ticket attribute casts to null, which is passed on as it is.
            String ticketString = (String)printer.Attribute("Ticket");

            this.CurrentWriter.SetOutputDeviceInfo(ticketString);
        }

        /// <summary>
        /// Reads the 上余白 and 左余白 attributes of the matching プリンター element; MarginChange treats
        /// these values as millimetres.
        /// </summary>
        protected void ReadMargin()
        {
            // Margins are zeroed first, so a lookup that throws or an attribute that does not
            // parse leaves them at 0.
            this.CurrentUpperMargin = 0.0;
            this.CurrentLeftMargin = 0.0;
            IEnumerable<XElement> chohyos = from chohyo in Xdoc.Descendants("帳票")
                                            where (string)chohyo.Attribute("帳票名") == this.CurrentChohyo
                                            select chohyo;

            if (chohyos == null || chohyos.FirstOrDefault() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", this.CurrentChohyo));
            }
            IEnumerable<XElement> shoshikis = from tmpSyoshiki in chohyos.FirstOrDefault().Elements("書式")
                                              where (string)tmpSyoshiki.Attribute("書式名") == this.CurrentForm
                                              select tmpSyoshiki;
            if (shoshikis == null || shoshikis.First() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", this.CurrentForm));
            }

            String printerName = this.CurrentWriter.FullName;
            IEnumerable<XElement> printers = from p in shoshikis.Elements("プリンター")
                                             where (string)p.Attribute("プリンター名") == printerName
                                             select p;
            if (printers == null || printers.FirstOrDefault() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", printerName));
            }
            XElement printer = printers.FirstOrDefault();

            double tmp;

            // TryParse uses the current culture's number format. A missing attribute casts to null
            // and fails to parse, which keeps 0.
            if (Double.TryParse((String)printer.Attribute("上余白"), out tmp))
                this.CurrentUpperMargin = tmp;

            if (Double.TryParse((String)printer.Attribute("左余白"), out tmp))
                this.CurrentLeftMargin = tmp;
        }

        /// <summary>
        /// Returns the installed writer named by the 選択プリンター attribute of the current 書式, matched
        /// by exact FullName. The first match in GetAllWriters order wins, and no match throws.
        /// </summary>
        protected IWriter ReadWriter()
        {
            IEnumerable<XElement> chohyos = from chohyo in Xdoc.Descendants("帳票")
                                            where (string)chohyo.Attribute("帳票名") == this.CurrentChohyo
                                            select chohyo;

            if (chohyos == null || chohyos.FirstOrDefault() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", this.CurrentChohyo));
            }

            IEnumerable<XElement> shoshikis = from shoshiki in chohyos.FirstOrDefault().Elements("書式")
                                              where (string)shoshiki.Attribute("書式名") == this.CurrentForm
                                              select shoshiki;
            if (shoshikis == null || shoshikis.FirstOrDefault() == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりません。", this.CurrentForm));
            }

            String selectPrinterName = (String)shoshikis.FirstOrDefault().Attribute("選択プリンター");

            foreach (IWriter tmpWriter in IWriterUtil.GetAllWriters())
            {
                if (tmpWriter.FullName == selectPrinterName)
                {
                    return tmpWriter;
                }
            }

            throw new SystemException(string.Format("{0}に合致するIWriterが見つかりません。", selectPrinterName));
        }

        /// <summary>
        /// Sets CurrentForm to the 選択書式 value saved on the first 帳票 that matches CurrentChohyo.
        /// </summary>
        protected void ReadForm()
        {
            IEnumerable<XElement> chohyos = from chohyo in Xdoc.Descendants("帳票")
                                            where (string)chohyo.Attribute("帳票名") == this.CurrentChohyo
                                            select chohyo;
            if (chohyos == null)
            {
                throw new SystemException(string.Format("Xdoc内に{0}の定義が見つかりませんでした。", this.CurrentChohyo));
            }
            this.CurrentForm = (String)chohyos.FirstOrDefault().Attribute("選択書式");
            // Only an empty value falls back to the first 書式's 書式名. A missing 選択書式 attribute casts
            // to null, and CurrentForm stays null.
            if (this.CurrentForm == "")
            {
                IEnumerable<XElement> shoshikis = chohyos.FirstOrDefault().Elements("書式");
                if (shoshikis.FirstOrDefault() != null)
                {
                    this.CurrentForm = (String)shoshikis.FirstOrDefault().Attribute("書式名");
                }
            }
        }
        #endregion

        #region 印刷処理

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <returns>DialogResult.OK or DialogResult.Cancel</returns>
        public  bool ExecPrint()
        {
            // Passes no page; the result is whatever PrintingCore.ExecPrint returns.
            return PrintingCore.ExecPrint(this, null);
        }

        /// <summary>
        /// 印刷処理
        /// </summary>
        /// <returns>DialogResult.OK or DialogResult.Cancel</returns>
        public bool ExecPrint(FixedPage page)
        {
            // Hands the given page to PrintingCore together with this control; the result comes
            // from PrintingCore.ExecPrint.
            return PrintingCore.ExecPrint(this, page);
        }

        #endregion
    }
}
