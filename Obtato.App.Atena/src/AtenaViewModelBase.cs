/*
 * Loads an address book XML file into a list of person records and drives its export through a
 * save dialog, a confirmation for unclear address codes, an overwrite prompt and a modal progress
 * window. The constructor cleans the file's text, writes it back over the file on disk, parses it,
 * reads the last export folder from the registry and then asks the subclass for a default path.
 * ProgressWindowShow then runs AddressCodeCheck, which may fill jsrUnclearAddCodeList, and
 * Worker_DoWork, whose work runs on worker while the progress window is open. OwnerDLGResult
 * carries the outcome to the caller: -1 when loading fails or a started write ends with an error
 * or a cancellation, 0 after a successful write.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Interop;
using System.Xml;
using System.Text;
using Obtato.App.Atena.RegKey;
using Obtato.App.Atena.Model;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Obtato.App.Atena
{
    /// <summary>
    /// Base view model for the address book export. The constructor loads the address book.
    /// Subclasses supply the save path (SetFullPath), the address code check (AddressCodeCheck)
    /// and the CSV writing (Worker_DoWork).
    /// </summary>
    internal class AtenaViewModelBase : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Created anew by each ProgressWindowShow call and disposed and nulled once the progress
        /// window closes. Dispose releases it only if it is still set, as after an answer of No to
        /// the overwrite prompt.
        /// </summary>
        protected SuspendableWorker worker;

        /// <summary>
        /// Person records in file order, each carrying a copy of the header's company fields.
        /// ReadXMLJyusyorik fills it, and its count becomes the progress bar maximum.
        /// </summary>
        public List<JyusyourokData> _jyusyourokList;
        /// <summary>
        /// Records whose address code needs the user's attention. When it is non-empty after
        /// AddressCodeCheck, ProgressWindowShow shows it in a ResultWindow before writing.
        /// </summary>
        public List<JyusyourokData> jsrUnclearAddCodeList;
        private ProgressWindow progressWindow;

        private string _FullPath;
        /// <summary>
        /// This ProductType value switches reading and rewriting to UTF-8 and turns on decoding of
        /// hex character references. Any other value uses Shift_JIS.
        /// </summary>
        private const string SeikyuProductType = "Seikyu";
        private bool disposedValue;

        public string OutputType { get; set; }

        public string ProductType { get; set; }
        public string FilePath { get; set; }
        protected string InvoiceFileName { get; set; }
        private string AddressFileName { get; set; }
        /// <summary>
        /// Set to -1 when loading fails or when a write finishes with an error or is cancelled. It
        /// is set back to 0 only after a successful write.
        /// </summary>
        public int OwnerDLGResult { get; set; }

        private Window OwnerWin { get; set; }


        /// <summary>
        /// Setting it raises PropertyChanged so a bound view shows the chosen path.
        /// </summary>
        public string FullPath
        {
            get => _FullPath;
            set
            {
                _FullPath = value;
                OnPropertyChanged("FullPath");
            }
        }

        public AtenaViewModelBase()
        {
             
        }
        
        /// <summary>
        /// If loading fails, the constructor returns at once with OwnerDLGResult at -1 and leaves
        /// FilePath and FullPath unset, so callers must check OwnerDLGResult before using the
        /// object.
        /// </summary>
        public AtenaViewModelBase(string strProductType, string strOutputType, string lpAddressFileName)
        {
            // 住所録読み込みに失敗した場合は表示せず終了させる。
            OwnerDLGResult = 0;

            this.ProductType = strProductType;
            this.AddressFileName = lpAddressFileName;
            this.OutputType = strOutputType;
            _jyusyourokList = new List<JyusyourokData>();
            jsrUnclearAddCodeList = new List<JyusyourokData>();

            if (ReadXMLJyusyorik()== false)
            {
                OwnerDLGResult = -1;
                return;
            }
           
            FilePath = new YRegKey().ReadRegAtena();

            // SetFullPath is virtual and called from the base constructor. A subclass override
            // therefore runs before the subclass's own constructor body and cannot rely on fields
            // set there.
            this.SetFullPath();
        }

        public virtual void SetFullPath()
        {

        }
        /// <summary>
        /// Filter text for the save dialog; subclasses override it, and FilterIndex 1 selects its
        /// first entry.
        /// </summary>
        protected virtual string SaveFileDLGFilter()
        {
            return "全てのファイル(*.*)|*.*";
        }

        /// <summary>
        /// Returns true once the whole file has been parsed and false after any failure: a missing
        /// file, elements out of the expected order or a ContactType that is not an integer. On
        /// failure a message box is shown, and _jyusyourokList keeps the records read before the
        /// error.
        /// </summary>
        public bool ReadXMLJyusyorik()
        {
            XmlReader reader = null;
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true;
            settings.ConformanceLevel = ConformanceLevel.Document;
            // 住所録読み込みに失敗した場合は表示せず終了させる。

            try
            {
                string fileContent = "";
                // The same encoding is used both to read the file and to write it back below, so
                // the rewritten file keeps the encoding it was read with.
                Encoding encode = Encoding.GetEncoding("Shift_JIS");
                if (this.ProductType == SeikyuProductType)
                {
                    encode = Encoding.GetEncoding("UTF-8");
                }
                
                using (var rs = new StreamReader(this.AddressFileName, encode))
                {
                    fileContent = rs.ReadToEnd();
                    if(this.ProductType == SeikyuProductType)
                    {
                        // Unicode
                        int beginIndex = 3;
                        int formatSize = 4;
                        // Turns hex character references of one or two digits into the real
                        // character, except markup characters, which stay as references, so
                        // control characters written as references also pass through
                        // the control-character step below. With "&#x1F;" (length 6), Substring(3,
                        // 6 - 4) takes the two hex digits between "&#x" and ";".
                        fileContent =  Regex.Replace(fileContent, "&#x[0-9a-fA-F]{1,2};", delegate (Match str) {
                            // For "1F" Convert gives 31 in base 16, and ConvertFromUtf32 turns
                            // that code into a one-character string.
                            string ch = Char.ConvertFromUtf32(Convert.ToInt32(str.ToString().Substring(beginIndex, str.Length - formatSize), 16));
                            return "&<>\"'".Contains(ch) ? str.Value : ch;
                            });
                    }
                    
                    // Only the platform newline sequence is removed (CRLF on Windows); a lone CR
                    // or LF is left for the control-character step below.
                    fileContent = fileContent.Replace(System.Environment.NewLine, "");

                    // Replacement table indexed by control character code: code 0 maps to entry 0,
                    // code 9 to entry 9, and so on.
                    string[] ctrlStr = new string[] { "", " ", " ", " ", " ", " ", " ", " ", " ", "", "", " ", " ", "", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", " ", "", "", "", ""};
                    // 制御文字除去
                    fileContent = Regex.Replace(fileContent, @"\p{Cc}", delegate (Match str) {
                        int ctrlC = str.Value[0];
                        if (ctrlC > ctrlStr.Length)
                        {
                            return "";
                        }
                        return ctrlStr[ctrlC];
                    });
                    
                }
                // Writes the cleaned text back over the address book file itself, so the file on
                // disk is changed even if parsing below then fails.
                using (var sw = new StreamWriter(this.AddressFileName, false, encode))
                {
                    sw.Write(fileContent);
                }
                    

       
                // Parsing reads the rewritten file rather than fileContent. Whitespace nodes are
                // skipped so ReadElementString can step straight from one element to the next.
                reader = XmlReader.Create(this.AddressFileName, settings);
                // The layout is fixed: Jyusyoroku, then Header with the five company elements in
                // this order, then Data with Person elements. ReadElementString throws if an
                // element is missing or out of order, which lands in the catch below.
                reader.ReadStartElement("Jyusyoroku");
                reader.ReadStartElement("Header");
                JyusyourokData jsrHeader;
 

                jsrHeader = new JyusyourokData
                {
                    CompanyName = reader.ReadElementString("CompanyName"),
                    CompanyPhone = reader.ReadElementString("CompanyPhone"),
                    CompanyAdddressCode = reader.ReadElementString("CompanyAdddressCode"),
                    CompanyAdddress1 = reader.ReadElementString("CompanyAdddress1"),
                    CompanyAdddress2 = reader.ReadElementString("CompanyAdddress2")
                };
                reader.ReadEndElement();
                reader.ReadStartElement("Data");



                // Each pass checks that the reader sits on a Person start element, and Read moves
                // it onto the first child, Code. The loop ends at the first node that is not a
                // Person element, normally Data's end tag, so an empty Data gives an empty list.
                while (reader.NodeType == XmlNodeType.Element && reader.LocalName == "Person" && reader.Read())
                {
                    // Object initializer members are evaluated in textual order, so the person's
                    // child elements must appear in the file in exactly this order.
                    var jsrBody = new JyusyourokData
                    {
                        CompanyName = jsrHeader.CompanyName,
                        CompanyPhone = jsrHeader.CompanyPhone,
                        CompanyAdddressCode = jsrHeader.CompanyAdddressCode,
                        CompanyAdddress1 = jsrHeader.CompanyAdddress1,
                        CompanyAdddress2 = jsrHeader.CompanyAdddress2,
                        Code = reader.ReadElementString("Code"),
                        Name = reader.ReadElementString("Name"),
                        NameHurigana = reader.ReadElementString("NameHurigana"),
                        Suffix = reader.ReadElementString("Suffix"),
                        Gender = reader.ReadElementString("Gender"),
                        Birthday = reader.ReadElementString("Birthday"),
                        Age = reader.ReadElementString("Age"),
                        HomeMemo = reader.ReadElementString("HomeMemo"),
                        OfficeMemo = reader.ReadElementString("OfficeMemo"),
                        ContactType = int.Parse(reader.ReadElementString("ContactType")),
                        HomeAddressCode = reader.ReadElementString("HomeAddressCode"),
                        HomeAddress1 = reader.ReadElementString("HomeAddress1"),
                        HomeAddress2 = reader.ReadElementString("HomeAddress2"),
                        HomePhone = reader.ReadElementString("HomePhone"),
                        HomeFAX = reader.ReadElementString("HomeFAX"),
                        HomeCellPhone = reader.ReadElementString("HomeCellPhone"),
                        HomeEmail = reader.ReadElementString("HomeEmail"),
                        HomeWeb = reader.ReadElementString("HomeWeb"),
                        OfficeAddressCode = reader.ReadElementString("OfficeAddressCode"),
                        OfficeAddress1 = reader.ReadElementString("OfficeAddress1"),
                        OfficeAddress2 = reader.ReadElementString("OfficeAddress2"),
                        OfficePhone = reader.ReadElementString("OfficePhone"),
                        OfficeFAX = reader.ReadElementString("OfficeFAX"),
                        OfficeCellPhone = reader.ReadElementString("OfficeCellPhone"),
                        OfficeEmail = reader.ReadElementString("OfficeEmail"),
                        OfficeWeb = reader.ReadElementString("OfficeWeb"),
                        OtherAddressCode = reader.ReadElementString("OtherAddressCode"),
                        OtherAddress1 = reader.ReadElementString("OtherAddress1"),
                        OtherAddress2 = reader.ReadElementString("OtherAddress2"),
                        OtherPhone = reader.ReadElementString("OtherPhone"),
                        OtherFAX = reader.ReadElementString("OtherFAX"),
                        OtherCellPhone = reader.ReadElementString("OtherCellPhone"),
                        OtherEmail = reader.ReadElementString("OtherEmail"),
                        OtherWeb = reader.ReadElementString("OtherWeb"),
                        Oranization = reader.ReadElementString("Oranization"),
                        OranizationHurigana = reader.ReadElementString("OranizationHurigana"),
                        Department = reader.ReadElementString("Department"),
                        JobTitle = reader.ReadElementString("JobTitle"),
                        Product1 = reader.ReadElementString("Product1"),
                        Product2 = reader.ReadElementString("Product2"),
                    };
                    // Consumes the Person end tag so the next pass sees the following Person or
                    // Data's end.
                    reader.ReadEndElement();
                    _jyusyourokList.Add(jsrBody);
                }

                return true;
            }
            catch
            {
                string message = string.Format("データ読み込みに失敗しました。", this.AddressFileName);
                string caption = "データ書き出し";
                MessageBoxButton buttons = MessageBoxButton.OK;
                MessageBoxImage icon = MessageBoxImage.Error;
                MessageBox.Show(message, caption, buttons, icon);
                
                return false;
            }
            finally
            {
                // Closing here releases the file whether parsing succeeded or threw.
                if (reader != null)
                {
                    reader.Close();
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first so a subscriber removed between the null check
        /// and the call cannot cause a null reference.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            var temporaryValue = PropertyChanged;
            temporaryValue?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// 住所録の保存場所とファイル名を選択する。
        /// </summary>
        public void SetFilePath()
        {
            // Cancelling the dialog leaves FullPath, FilePath and the registry unchanged.
            using (var sDLG = new System.Windows.Forms.SaveFileDialog())
            {
                sDLG.Filter = this.SaveFileDLGFilter();
                sDLG.InitialDirectory = new YRegKey().ReadRegAtena();
                sDLG.FileName = Path.GetFileName(this.FullPath);
                sDLG.FilterIndex = 1;
                sDLG.Title = "名前を付けて保存";
                sDLG.RestoreDirectory = true;
                sDLG.OverwritePrompt = true;
                sDLG.CheckPathExists = true;


                // ダイアログを表示する
                if (sDLG.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // OKボタンがクリックされたとき、選択されたファイル名を表示.
                    this.FullPath = sDLG.FileName;
                    // The chosen folder is stored in the registry, so the next dialog and the next
                    // constructor start there.
                    this.FilePath = Path.GetDirectoryName(sDLG.FileName);
                    new YRegKey().WriteRegAtena(this.FilePath);
                }
            }

        }

        /// <summary>
        /// 進捗エリアの表示と住所録の書込み処理
        /// GaldenexCSVに反映されます。
        /// </summary>
        /// <returns></returns>
        public bool ProgressWindowShow(Window win, IntPtr OwnerHandle)
        {
            this.OwnerWin = win;

            // 都道府県コードチェック
            AddressCodeCheck();

            // ユーザに適切な住所コードを提示する
            if (jsrUnclearAddCodeList.Count() != 0)
            {
                // A false result from this dialog ends the export before anything is written.
                var imeDispDLG = new ResultWindow(jsrUnclearAddCodeList);
                imeDispDLG.Owner = this.OwnerWin;
                imeDispDLG.ShowDialog();

                if (!imeDispDLG.result)
                {
                    return false;
                }
            }

            // Created before the overwrite check, so Worker_DoWork and the handlers below attach
            // to this instance.
            worker = new SuspendableWorker
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };


            // Only an explicit No stops here; FileExists returns OK when there is no file to
            // overwrite.
            if (FileExists() == MessageBoxResult.No)
            {
                return false;
            }

            progressWindow = new ProgressWindow();
            var windowInteropHelper = new WindowInteropHelper(progressWindow);
            // Makes the given native window handle the owner of the progress window.
            windowInteropHelper.Owner = OwnerHandle;

            progressWindow.WorkInit(worker, this.OutputType);

            // The maximum is the record count, and the writer reports i + 1 after each row as its
            // progress value, so the bar counts rows. With 250 records the last report is 250,
            // which fills it.
            progressWindow.prgBar.Maximum = _jyusyourokList.Count();
            // Only output type A sets the title and label here; other types leave them as they
            // are.
            if (this.OutputType == "A")
            {
                progressWindow.Title = "住所録の書き出し";
                progressWindow.labPrg.Content = "住所録を書き出します。";
            }

            
            // Called after WorkInit and before ShowDialog, so whatever it attaches to worker is in
            // place while the progress window is open.
            Worker_DoWork();
            

            worker.ProgressChanged += (s, e) => progressWindow.prgBar.Value = e.ProgressPercentage;
            // When the work ends, both windows are closed and OwnerDLGResult is set to -1. It is
            // reset to 0 only when the work was neither cancelled nor failed with an error, and a
            // cancellation shows no message.
            worker.RunWorkerCompleted += (s, e) =>
            { 
                progressWindow.Close();

                this.OwnerWin.Close();
                OwnerDLGResult = -1;

                // キャンセル処理のみならなにも通知はしない
                if (!e.Cancelled)
                {
                    String message;
                    String caption;
                    MessageBoxButton buttons;
                    MessageBoxImage icon;
                    // 完了処理
                    if (e.Error != null)
                    {
                        message = string.Format("{0}にアクセスができません。", FullPath);
                        caption = "データ書き出し";
                        buttons = MessageBoxButton.OK;
                        icon = MessageBoxImage.Error;
                        MessageBox.Show(message, caption, buttons, icon);
                    }
                    else
                    {
                        OwnerDLGResult = 0;
                        message = string.Format("{0}の書き出しを完了しました。", FullPath);
                        caption = "データ書き出し";
                        buttons = MessageBoxButton.OK;
                        icon = MessageBoxImage.Asterisk;
                        MessageBox.Show(message, caption, buttons, icon);
                    }
                }
            };
            // ShowDialog blocks until the progress window closes; the worker is released only
            // after that.
            progressWindow.ShowDialog();

            worker.Dispose();
            worker = null;

            return true;
        }

        /// <summary>
        /// Returns the user's Yes or No when FullPath already exists, otherwise OK.
        /// </summary>
        private MessageBoxResult FileExists()
        {
            // ファイルの存在チェック
            if (File.Exists(FullPath))
            {
                string message = string.Format("{0}は既に存在します。\r\n上書きしますか?", FullPath);
                string caption = "データ書き出し";
                MessageBoxButton buttons = MessageBoxButton.YesNo;
                MessageBoxImage icon = MessageBoxImage.Warning;
                return MessageBox.Show(message, caption, buttons, icon);
            }

            return MessageBoxResult.OK;
        }

        /// <summary>
        /// Worker側で書き出しを行う実態が記述されます
        /// 個別にオーバーライドをする必要があります。
        /// </summary>
        public virtual void Worker_DoWork()
        {

        }

        /// <summary>
        /// 未設定の住所コードチェック
        /// </summary>
        public virtual void AddressCodeCheck()
        {

        }

        #region IDisposable Support
        /// <summary>
        /// Disposeの起動（終了）
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // disposedValue makes repeated Dispose calls do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (this.worker != null)
                    {
                        this.worker.Dispose();
                        this.worker = null;
                    }
                }
                disposedValue = true;
            }
        }

        /// <summary>
        /// 本クラスを終了させる
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
