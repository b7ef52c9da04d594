/*
 * Holds the invoice print settings for the invoice window and drives the CSV export for the chosen
 * carrier type. The constructor loads the settings XML into _invoiceSetting, and ConvertDataToView
 * copies those values onto the bound properties. Setting the Y_, S_ and K_ invoice kind properties
 * recomputes which inputs and warnings are visible and raises change notifications for those
 * visibilities. Before the progress window starts, ConvertViewToData copies the edited properties
 * back into _invoiceSetting. Worker_DoWork then passes _invoiceSetting, the address list and
 * FullPath to the writer that matches LastInvoiceType, and UpdateInvoice saves the settings XML
 * and records FilePath in the registry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Windows;
using System.Xml;
using System.Xml.Linq;
using System.Reflection;
using System.Windows.Forms;
using Obtato.App.Atena.Model;
using Obtato.App.Atena.Properties;
using Obtato.App.Atena.RegKey;

namespace Obtato.App.Atena
{
    /// <summary>
    /// 送り状印刷設定Viewmodel
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId = "S_InvoiceKind")]
    [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId = "Y_InvoiceKind")]
    [SuppressMessage("Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods", MessageId = "K_InvoiceKind")]
    class InvoiceViewModel : AtenaViewModelBase
    {
        /// <summary>
        /// CopyFilter uses this one name twice: as the default name offered in the save dialog, and
        /// as the source file looked up in the folder of the executing assembly.
        /// </summary>
        private const string filterFileName = "ObtatoJPFilter.zip";
        #region 送り状印刷設定値
        /// <summary>
        /// Created anew by ReadXMLInvoiceSetting before any check, so it is not null once reading
        /// has been attempted, even after a failed read. ConvertDataToView copies it into the
        /// properties. ConvertViewToData copies the properties back. Worker_DoWork and
        /// UpdateInvoice read this object, not the bound properties.
        /// </summary>
        private InvoiceSetting _invoiceSetting;

        /// <summary>
        /// Y客先コード(叱jyのみ)
        /// </summary>
        public String Y_DemandPaymentCustomerNo
        {
            // Plain auto-properties like this one raise no change notification; the view only sees
            // them through its initial binding and through ConvertDataToView, which runs in the
            // constructor.
            get;
            set;
        }

        /// <summary>
        /// 請求先分類コード(叱jyのみ)
        /// </summary>
        public String Y_DemandPaymentClassNo
        {
            get;
            set;
        }

        /// <summary>
        /// 料金管理番号(叱jyのみ)
        /// </summary>
        public String Y_FareManagementNo
        {
            get;
            set;
        }

        /// <summary>
        /// クール区分(叱jyのみ)
        /// </summary>
        public Visibility Y_CoolKindVisibility
        {
            get;
            set;
        }

        /// <summary>
        /// 送り状種類(佐川のみ)
        /// </summary>
        public Visibility S_InvoiceKindVisibility
        {
            get;
            set;
        }

        /// <summary>
        /// 遅い時間帯区分(叱jyのみ)
        /// </summary>
        public enumY_CoolKind Y_CoolKind
        {
            get;
            set;
        }

        /// <summary>
        /// クール区分(佐川のみ)
        /// </summary>
        public enumS_CoolKind S_CoolKind
        {
            get;
            set;
        }

        /// <summary>
        /// 支払い区分(佐川のみ)
        /// </summary>
        public enumS_PayKind S_PayKind
        {
            get;
            set;
        }

        /// <summary>
        /// 荷主コード(西濃のみ)
        /// </summary>
        public String K_ShipperNo
        {
            get;
            set;
        }


        /// <summary>
        /// 支払区分(西濃のみ)
        /// </summary>
        public enumK_PayKind K_PayKind
        {
            get;
            set;
        }

        /// <summary>
        /// 個数(西濃のみ)
        /// </summary>
        public decimal? K_NumberOfPackages
        {
            // Null is allowed. InvoiceXMLWrite saves null as an empty element, and reading an
            // empty element back gives InvoiceSetting.K_NumberOfPackages_DefaultVal.
            get;
            set;
        }

        /// <summary>
        /// 支払区分入力可否(西濃のみ)
        /// </summary>
        public Visibility K_PayKindVisibility
        {
            get;
            set;
        }

        /// <summary>
        /// 個数入力可否(西濃のみ)
        /// </summary>
        public Visibility K_NumberOfPackagesVisibility
        {
            get;
            set;
        }

        /// <summary>
        /// メール便警告表示可否(西濃のみ)
        /// </summary>
        public Visibility K_WarnMailOrderVisibility
        {
            get;
            set;
        }

        /// <summary>
        /// 個数不一致警告表示可否(西濃のみ)
        /// </summary>
        public Visibility K_WarnNumberOfPackagesVisibility
        {
            get;
            set;
        }
        #endregion

        #region 送り状種類プロパティ
        /// <summary>
        /// 送り状種類(Y運輸のみ)
        /// </summary>
        private enumY_InvoiceKind _y_InvoiceKind;
        /// <summary>
        /// 送り状種類(Y運輸のみ)
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public enumY_InvoiceKind Y_InvoiceKind
        {
            // The setter raises a notification only for Y_CoolKindVisibility, not for
            // Y_InvoiceKind itself.
            get { return this._y_InvoiceKind; }
            set
            {
                this._y_InvoiceKind = value;
                // The cool-kind input is visible for exactly three kinds: COLLECTONDELIVERY,
                // PAYMENT and AFTERPAYMENT. Any other value hides it.
                if (this._y_InvoiceKind == enumY_InvoiceKind.COLLECTONDELIVERY || this._y_InvoiceKind == enumY_InvoiceKind.PAYMENT || this._y_InvoiceKind == enumY_InvoiceKind.AFTERPAYMENT)
                {
                    Y_CoolKindVisibility = Visibility.Visible;
                }
                else
                {
                    Y_CoolKindVisibility = Visibility.Hidden;
                }
                OnPropertyChanged("Y_CoolKindVisibility");
            }
        }

        /// <summary>
        /// 送り状種類(佐川のみ)
        /// </summary>
        private enumS_InvoiceKind _s_InvoiceKind;
        /// <summary>
        /// 送り状種類(佐川のみ)
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public enumS_InvoiceKind S_InvoiceKind
        {
            get { return this._s_InvoiceKind; }
            set
            {
                this._s_InvoiceKind = value;
                // The pay-kind row is shown only for PARCELSERVICE, the kind whose CSV row carries it.
                if (this._s_InvoiceKind == enumS_InvoiceKind.PARCELSERVICE)
                {
                    S_InvoiceKindVisibility = Visibility.Visible;
                }
                else
                {
                    S_InvoiceKindVisibility = Visibility.Hidden;
                }
                OnPropertyChanged("S_InvoiceKindVisibility");
            }
        }

        /// <summary>
        /// 送り状種類(西濃のみ)
        /// </summary>
        private enumK_InvoiceKind _k_InvoiceKind;
        /// <summary>
        /// 送り状種類(西濃のみ)
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public enumK_InvoiceKind K_InvoiceKind
        {
            get { return this._k_InvoiceKind; }
            set
            {
                // Every branch sets all three visibilities, so no value from the previous kind is
                // left behind. PARCELSERVICE hides both inputs. MINISERVICE shows only pay kind.
                // MAILORDERSERVICE shows only the count and adds the mail warning. Any other value
                // shows both inputs.
                this._k_InvoiceKind = value;
                // 個数、支払区分の入力可否を設定
                switch (this._k_InvoiceKind)
                {
                    case enumK_InvoiceKind.PARCELSERVICE:
                        K_NumberOfPackagesVisibility = Visibility.Hidden;
                        K_PayKindVisibility = Visibility.Hidden;
                        K_WarnMailOrderVisibility = Visibility.Hidden;
                        break;
                    case enumK_InvoiceKind.MINISERVICE:
                        K_NumberOfPackagesVisibility = Visibility.Hidden;
                        K_PayKindVisibility = Visibility.Visible;
                        K_WarnMailOrderVisibility = Visibility.Hidden;
                        break;
                    case enumK_InvoiceKind.MAILORDERSERVICE:
                        K_NumberOfPackagesVisibility = Visibility.Visible;
                        K_PayKindVisibility = Visibility.Hidden;
                        K_WarnMailOrderVisibility = Visibility.Visible;
                        break;
                    default:
                        K_NumberOfPackagesVisibility = Visibility.Visible;
                        K_PayKindVisibility = Visibility.Visible;
                        K_WarnMailOrderVisibility = Visibility.Hidden;
                        break;
                }

                // Must run after the switch, because GetWarnNumberOfPackagesVisibility reads the
                // K_NumberOfPackagesVisibility value that the switch has just set.
                K_WarnNumberOfPackagesVisibility = GetWarnNumberOfPackagesVisibility();
                // 更新通知
                OnPropertyChanged("K_NumberOfPackagesVisibility");
                OnPropertyChanged("K_PayKindVisibility");
                OnPropertyChanged("K_WarnMailOrderVisibility");
                OnPropertyChanged("K_WarnNumberOfPackagesVisibility");
            }
        }

        /// <summary>
        /// Backing field for LastInvoiceType. The value is compared against enumLastInvoiceType
        /// members in Worker_DoWork and AddressCodeCheck.
        /// </summary>
        protected int _lastInvoiceType;

        /// <summary>
        /// 主画面に表示されている伝票のタイプ
        /// </summary>
        public int LastInvoiceType
        {
            get { return this._lastInvoiceType; }
            // Neither this setter nor the backing field raises a change notification; only
            // FullPath is recomputed.
            set
            {
                // The CSV file name follows the selected carrier. For example, with ProductType
                // "A" and GALDENEX, the path becomes FilePath\A_GALDENEX.csv.
                this._lastInvoiceType = value;

                // CSVファイルパスを変更するため、処理を追加

                FullPath = Path.Combine(FilePath, ProductType + "_" + ((enumLastInvoiceType)LastInvoiceType).ToString() + ".csv");
            }
        }


        #endregion


        #region ビューモデルコンストラクタ
        //---------------------------------------------------------------------
        // ビューモデルコンストラクタ
        // IN : String strProductType, String OutputType, String lpAddressFileName, String lpInvoiceFileName
        // OUT:        なし
        //---------------------------------------------------------------------
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public InvoiceViewModel(string strProductType, String OutputType, string lpAddressFileName, String lpInvoiceFileName)
            : base(strProductType, OutputType, lpAddressFileName)
        {
            // 住所録選択でキャンセルされていたらすぐに返る
            if (OwnerDLGResult == -1)
                return;

            // 送り状納品書設定ファイルを読みこむ

            // 送り状印刷設定ファイルパスを保存
            InvoiceFileName = lpInvoiceFileName;

            // 送り状印刷設定ファイルが壊れていたら結果を-1にする
            if (!ReadXMLInvoiceSetting(lpInvoiceFileName))
            {
                // Passes the same -1 the base uses for a cancelled address-book selection, so
                // callers treat a broken settings file like a cancel.
                OwnerDLGResult = -1;
            }

            // Runs even after a failed read, because _invoiceSetting already exists with its
            // defaults plus any strings read before the failure. Its property setters also compute
            // the K_ warning visibility from _jyusyourokList.
            ConvertDataToView();
        }
        #endregion

        #region 抽象メソッドと、そのメソッド内で呼び出すメソッド
        /// <summary>
        /// Builds the same path as the LastInvoiceType setter. If LastInvoiceType is not a defined
        /// enumLastInvoiceType value, Enum.ToString yields the number, so ProductType "A" with
        /// value 7 gives FilePath\A_7.csv.
        /// </summary>
        public override void SetFullPath()
        {
            FullPath = Path.Combine(FilePath, ProductType + "_" + ((enumLastInvoiceType)LastInvoiceType).ToString() + ".csv");
        }

        /// <summary>
        /// Two filter entries: CSV first, which is the default, then all files.
        /// </summary>
        protected override String SaveFileDLGFilter()
        {
            return "CSV（カンマ区切り）(*.csv)|*.csv"
                 + "|" + "全てのファイル(*.*)|*.*";
        }

        /// <summary>
        /// XMLで読みこんだデータをViewにセットする
        /// </summary>
        protected void ConvertDataToView()
        {
            // 種類
            LastInvoiceType = _invoiceSetting.LastInvoiceType;

            // 客先コード
            Y_DemandPaymentCustomerNo = _invoiceSetting.Y_DemandPaymentCustomerNo;

            // 請求先分類コード
            Y_DemandPaymentClassNo = _invoiceSetting.Y_DemandPaymentClassNo;

            // 料金管理番号
            Y_FareManagementNo = _invoiceSetting.Y_FareManagementNo;

            // Y運輸(出荷基本/コレクト/代引き)
            Y_InvoiceKind = _invoiceSetting.Y_InvoiceKind;

            // Y運輸(クール区分)
            Y_CoolKind = _invoiceSetting.Y_CoolKind;

            // 佐川(送り状種類)
            S_InvoiceKind = _invoiceSetting.S_InvoiceKind;

            // 佐川(クール区分)
            S_CoolKind = _invoiceSetting.S_CoolKind;

            // 佐川(支払区分)
            S_PayKind = _invoiceSetting.S_PayKind;

            // 西濃(荷主コード)
            K_ShipperNo = _invoiceSetting.K_ShipperNo;

            // 西濃(送り状種類)
            K_InvoiceKind = _invoiceSetting.K_InvoiceKind;

            // 西濃(支払区分)
            K_PayKind = _invoiceSetting.K_PayKind;

            // 西濃(梱包個数)
            K_NumberOfPackages = _invoiceSetting.K_NumberOfPackages;
        }

        /// <summary>
        /// Viewの情報をプロパティにセットする
        /// </summary>
        protected void ConvertViewToData()
        {
            // 種類
            _invoiceSetting.LastInvoiceType = LastInvoiceType;

            // 客先コード
            _invoiceSetting.Y_DemandPaymentCustomerNo = Y_DemandPaymentCustomerNo;

            // 請求先分類コード
            _invoiceSetting.Y_DemandPaymentClassNo = Y_DemandPaymentClassNo;

            // 料金管理番号
            _invoiceSetting.Y_FareManagementNo = Y_FareManagementNo;

            // Y運輸(出荷基本/コレクト/代引き)
            _invoiceSetting.Y_InvoiceKind = Y_InvoiceKind;

            // Y運輸(クール区分)
            _invoiceSetting.Y_CoolKind = Y_CoolKind;

            // 佐川(送り状種類)
            _invoiceSetting.S_InvoiceKind = S_InvoiceKind;

            // 佐川(クール区分)
            _invoiceSetting.S_CoolKind = S_CoolKind;

            // 佐川(支払区分)
            _invoiceSetting.S_PayKind = S_PayKind;

            // 西濃(荷主コード)
            _invoiceSetting.K_ShipperNo = K_ShipperNo;

            // 西濃(送り状種類)
            _invoiceSetting.K_InvoiceKind = K_InvoiceKind;

            // 西濃(支払区分)
            _invoiceSetting.K_PayKind = K_PayKind;

            // 西濃(梱包個数)
            _invoiceSetting.K_NumberOfPackages = K_NumberOfPackages;
        }

        /// <summary>
        /// Returns whatever the base ProgressWindowShow returns; the window ignores it.
        /// </summary>
        public bool InvoiceProgressWindowShow(Window ownerWin, IntPtr OwnerHandle)
        {
            // Must run first: the background work and UpdateInvoice read _invoiceSetting, so any
            // edits not copied here would be neither exported nor saved.
            ConvertViewToData();
            return ProgressWindowShow(ownerWin, OwnerHandle);
        }

        #endregion


        #region 送り状印刷設定ファイル読み込みメソッド
        //---------------------------------------------------------------------
        //  送り状印刷設定読み込み
        //  IN : String _InvoiceSettingFileName
        //       送り状納品書印刷設定.xmlファイル名
        //  OUT: Boolean
        //       True  : 送り状印刷設定読み込み成功
        //       False : 送り状印刷設定読み込み失敗
        //---------------------------------------------------------------------
        public Boolean ReadXMLInvoiceSetting(string InvoiceSettingFileName)
        {
            // インスタンス化
            _invoiceSetting = new InvoiceSetting();

            // ファイルがなかったらメッセージを出してFalseで抜ける
            FileInfo f = new FileInfo(InvoiceSettingFileName);
            // A missing file shows the error box and returns false, and the constructor turns that
            // into OwnerDLGResult -1.
            if (!File.Exists(InvoiceSettingFileName))
            {
                return ReadInvoceErrorMsg();
            }

            // ファイルが空だったらメッセージを出さずにTrueで抜ける
            if (f.Length <= 0)
            {
                // A zero-length file counts as success with no message, leaving every value at the
                // InvoiceSetting defaults.
                return true;
            }

            // Document conformance requires a single root element, which here must be
            // InvoiceSetting. After reading, every empty numeric field gets a default:
            // LastInvoiceType 0, Y_CoolKind 0, S_InvoiceKind 0, S_CoolKind 1, S_PayKind 1. The K_
            // fields get the InvoiceSetting default constants, and Y_InvoiceKind is resolved by
            // GetY_InvoceKind.
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.ConformanceLevel = ConformanceLevel.Document;

            // XMLの読み込み
            try
            {
                // ReadElementString reads forward only, so the elements must appear in exactly
                // this order. The first nine are required, and a missing or misnamed one throws
                // into the catch. The last four go through ReadXMLElementIfUnfounded and come back
                // empty when absent. Numbers are parsed only after all reads, so a non-numeric
                // value such as "x" throws FormatException from int.Parse or decimal.Parse, which
                // also ends in the catch and returns false.
                using (XmlReader reader = XmlReader.Create(InvoiceSettingFileName, settings))
                {
                    // 「送り状納品書印刷」開始タグ
                    reader.ReadStartElement("InvoiceSetting");

                    // 送り状印刷種別
                    String tmpLastInvoiceType = reader.ReadElementString("LastInvoiceType");

                    // 叱office/Local 客先コード
                    _invoiceSetting.Y_DemandPaymentCustomerNo = reader.ReadElementString("Y_DemandPaymentCustomerNo");

                    // 叱office/Local 請求先分類コード
                    _invoiceSetting.Y_DemandPaymentClassNo = reader.ReadElementString("Y_DemandPaymentClassNo");

                    // 叱office/Local 料金管理番号
                    _invoiceSetting.Y_FareManagementNo = reader.ReadElementString("Y_FareManagementNo");

                    // Y運輸(出荷基本/コレクト/代引き)
                    String tmpY_InvoiceKind = reader.ReadElementString("Y_InvoiceKind");

                    // Y運輸(クール区分)
                    String tmpY_CoolKind = reader.ReadElementString("Y_CoolKind");

                    // 佐川(送り状種類)
                    String tmpS_InvoiceKind = reader.ReadElementString("S_InvoiceKind");

                    // 佐川(クール区分)
                    String tmpS_CoolKind = reader.ReadElementString("S_CoolKind");

                    // 佐川(支払区分)
                    String tmpS_PayKind = reader.ReadElementString("S_PayKind");

                    // 西濃(荷主コード)
                    _invoiceSetting.K_ShipperNo = ReadXMLElementIfUnfounded(reader, "K_ShipperNo");

                    // 西濃(支払区分)
                    String tmpK_PayKind = ReadXMLElementIfUnfounded(reader, "K_PayKind");

                    // 西濃(送り状種類)
                    String tmpK_InvoiceKind = ReadXMLElementIfUnfounded(reader, "K_InvoiceKind");

                    // 西濃(個数)
                    String tmpK_NumberOfPackages = ReadXMLElementIfUnfounded(reader, "K_NumberOfPackages");

                    // 送り状印刷種別
                    _invoiceSetting.LastInvoiceType = tmpLastInvoiceType == "" ? 0 : int.Parse(tmpLastInvoiceType);
                    
                    // Y運輸(出荷基本/コレクト/代引き)
                    _invoiceSetting.Y_InvoiceKind = GetY_InvoceKind(tmpY_InvoiceKind);

                    // Y運輸(クール区分)
                    _invoiceSetting.Y_CoolKind = (enumY_CoolKind)(tmpY_CoolKind == "" ? 0 : int.Parse(tmpY_CoolKind));

                    // 佐川(送り状種類)
                    _invoiceSetting.S_InvoiceKind = (enumS_InvoiceKind)(tmpS_InvoiceKind == "" ? 0 : int.Parse(tmpS_InvoiceKind));

                    // 佐川(クール区分)
                    _invoiceSetting.S_CoolKind = (enumS_CoolKind)(tmpS_CoolKind == "" ? 1 : int.Parse(tmpS_CoolKind));

                    // 佐川(支払区分)
                    _invoiceSetting.S_PayKind = (enumS_PayKind)(tmpS_PayKind == "" ? 1 : int.Parse(tmpS_PayKind));

                    // 西濃(送り状種類)
                    _invoiceSetting.K_InvoiceKind = (enumK_InvoiceKind)(tmpK_InvoiceKind == "" ? (int)InvoiceSetting.K_InvoiceKind_DefaultVal : int.Parse(tmpK_InvoiceKind));

                    // 西濃(支払区分)
                    _invoiceSetting.K_PayKind = (enumK_PayKind)(tmpK_PayKind == "" ? (int)InvoiceSetting.K_PayKind_DefaultVal : int.Parse(tmpK_PayKind));

                    // 西濃(個数)
                    _invoiceSetting.K_NumberOfPackages = tmpK_NumberOfPackages == "" ? InvoiceSetting.K_NumberOfPackages_DefaultVal : decimal.Parse(tmpK_NumberOfPackages);

                    // Closing explicitly is redundant with the using block, which disposes the
                    // reader on every path, including exceptions.
                    reader.Close();
                }
            }
            catch
            {
                // 読み込み失敗
                return ReadInvoceErrorMsg();
            }

            // Reached only when every required element was read and every non-empty number parsed.
            return true;
        }

        /// <summary>
        /// Y運輸(送り状種類)を取得
        /// </summary>
        /// <param name="tmpY_InvoiceKind">string</param>
        /// <returns>enumY_InvoiceKind</returns>
        private enumY_InvoiceKind GetY_InvoceKind(string tmpY_InvoiceKind)
        {
            // PAYMENT is the fallback both for an empty string and for a number outside the enum;
            // for example "99" returns PAYMENT when 99 is not defined. Non-numeric text makes
            // int.Parse throw, which propagates to the catch in ReadXMLInvoiceSetting.
            enumY_InvoiceKind Y_InvoiceKind = enumY_InvoiceKind.PAYMENT;
            if (tmpY_InvoiceKind != "" && Enum.IsDefined(typeof(enumY_InvoiceKind), int.Parse(tmpY_InvoiceKind)))
                Y_InvoiceKind = (enumY_InvoiceKind)int.Parse(tmpY_InvoiceKind);

            return Y_InvoiceKind;
        }

        /// <summary>
        /// 送り状印刷設定ファイル読み込みエラーメッセージを表示し、falseを返す
        /// </summary>
        /// <returns>false</returns>
        private bool ReadInvoceErrorMsg()
        {
            // 読み込み失敗
            String strmsg = String.Format("データ読み込みに失敗しました。");

            // The box is modal and blocks until dismissed. The method always returns false so
            // callers can write return ReadInvoceErrorMsg().
            System.Windows.MessageBox.Show(strmsg, "データ書き出し", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);

            return false;
        }
        #endregion


        /// <summary>
        /// Saves _invoiceSetting as last filled by ConvertViewToData, then writes FilePath to the
        /// registry through YRegKey. The registry write happens only if the XML save did not throw.
        /// </summary>
        public void UpdateInvoice()
        {
            // 送り状印刷設定更新
            InvoiceXMLWrite(_invoiceSetting);

            // レジストリ
            YRegKey regkey = new YRegKey();
            regkey.WriteRegAtena(FilePath);
        }


        //---------------------------------------------------------------------
        // 送り状印刷(BackgroundWorkerに紐付いたメソッド)
        //  IN      : works
        //---------------------------------------------------------------------
        public override void Worker_DoWork()
        {
            // Exactly one writer runs for GALDENEX, SAGAWA, SEINO or NIHONYUBIN. Each receives the
            // settings, the address list, FullPath and the worker. For any other LastInvoiceType
            // value nothing is written, yet UpdateInvoice still runs.
            if (LastInvoiceType == (int)enumLastInvoiceType.GALDENEX)
            {
                GaldenexCSV galdenexCsv = new GaldenexCSV();
                galdenexCsv.GaldenexCSVOut(this._invoiceSetting, this._jyusyourokList, FullPath, this.worker);
            }
            else if (LastInvoiceType == (int)enumLastInvoiceType.SAGAWA)
            {
                SagawaCSV sagawaCsv = new SagawaCSV();
                sagawaCsv.SagawaCSVOut(this._invoiceSetting, this._jyusyourokList, FullPath, this.worker);
            }
            else if (LastInvoiceType == (int)enumLastInvoiceType.SEINO)
            {
                SeinoCSV seinoCsv = new SeinoCSV();
                seinoCsv.SeinoCSVOut(this._invoiceSetting, this._jyusyourokList, FullPath, this.worker);
            }
            else if (LastInvoiceType == (int)enumLastInvoiceType.NIHONYUBIN)
            {
                NihonYubinCSV nihonYubinCsv = new NihonYubinCSV();
                nihonYubinCsv.NihonYubinCSVOut(this._invoiceSetting, this._jyusyourokList, FullPath, this.worker);
            }

            // 印刷完了したら設定を更新しておく
            UpdateInvoice();
        }
        public override void AddressCodeCheck() {
            // The list is cleared on every call, so for carriers other than NIHONYUBIN the check
            // always ends with an empty list.
            this.jsrUnclearAddCodeList.Clear();
            if (LastInvoiceType == (int)enumLastInvoiceType.NIHONYUBIN) {
                 var nihonCsv = new NihonYubinCSV();
                nihonCsv.AddressCodeCheck(this._jyusyourokList, this.jsrUnclearAddCodeList);
            }
           
        }


        #region 送り状印刷設定ファイル書きだしメソッド
        //---------------------------------------------------------------------
        //  送り状印刷設定書き出し
        //  IN : InvoceSetting invoceSetting
        //       送り状印刷設定
        //  OUT: なし
        //---------------------------------------------------------------------
        private void InvoiceXMLWrite(InvoiceSetting invoiceSetting)
        {
            // Element order matches the order ReadXMLInvoiceSetting requires. S_CoolKind is
            // zero-padded to three digits, so 1 is written as "001", which int.Parse reads back as
            // 1. K_ShipperNo is passed through StringFormat.GetString with the
            // OnlyHankakuNumberAndCapAlphabet pattern before it is saved.
            XDocument xdoc = new XDocument(
                new XDeclaration("1.0", "shift_jis", "yes"),
                new XElement("InvoiceSetting",
                    // 種類
                    new XElement("LastInvoiceType", invoiceSetting.LastInvoiceType),

                    // 叱office/Local(客先コード)
                    new XElement("Y_DemandPaymentCustomerNo", invoiceSetting.Y_DemandPaymentCustomerNo),

                    // 叱office/Local(請求先分類コード)
                    new XElement("Y_DemandPaymentClassNo", invoiceSetting.Y_DemandPaymentClassNo),

                    // 叱office/Local(料金管理番号)
                    new XElement("Y_FareManagementNo", invoiceSetting.Y_FareManagementNo),

                    // Y運輸(出荷基本/コレクト/代引き)
                    new XElement("Y_InvoiceKind", (int)(invoiceSetting.Y_InvoiceKind)),

                    // Y運輸(クール区分)
                    new XElement("Y_CoolKind", (int)(invoiceSetting.Y_CoolKind)),

                    // 佐川(送り状種類)
                    new XElement("S_InvoiceKind", (int)(invoiceSetting.S_InvoiceKind)),

                    // 佐川(クール区分)
                    new XElement("S_CoolKind", string.Format("{0:D3}", (int)(invoiceSetting.S_CoolKind))),

                    // 佐川(支払区分)
                    new XElement("S_PayKind", (int)(invoiceSetting.S_PayKind)),

                    // 西濃(荷主コード)
                    new XElement("K_ShipperNo", StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberAndCapAlphabet, invoiceSetting.K_ShipperNo)),

                    // 西濃(支払区分)
                    new XElement("K_PayKind", (int)(invoiceSetting.K_PayKind)),

                    // 西濃(送り状種類)
                    new XElement("K_InvoiceKind", (int)(invoiceSetting.K_InvoiceKind)),

                    // 西濃(詰め個数)
                    new XElement("K_NumberOfPackages", invoiceSetting.K_NumberOfPackages.HasValue ? invoiceSetting.K_NumberOfPackages.Value.ToString() : string.Empty)
                )
            );

            // Overwrites the file at InvoiceFileName, the same path the constructor read from.
            xdoc.Save(InvoiceFileName);
        }
        #endregion


        /// <summary>
        /// 西濃運輸で送り状種別が宅配便（選択時はクリックできない）の場合、個数の警告を非表示する
        /// </summary>
        /// <returns>Visibility</returns>
        private Visibility GetWarnNumberOfPackagesVisibility()
        {
            // With the count input hidden, the warning is hidden too. Otherwise it shows only when
            // the address list has more than one entry: a count of 2 shows it, while 0 or 1 hides
            // it. It is recomputed only when K_InvoiceKind is set.
            if (K_NumberOfPackagesVisibility == Visibility.Hidden)
            {
                return Visibility.Hidden;
            }

            if (this._jyusyourokList.Count > 1)
            {
                return Visibility.Visible;
            }

            return Visibility.Hidden;
        }

        /// <summary>
        /// 要素を読み取り、無い場合はstring.Emptyを返す。
        /// 
        /// 要素が無いとき、 XmlReader.ReadElementStringは文字列を返さず、
        /// XmlExceptionをスローするため。
        /// ネストされた複合要素には使えない。
        /// </summary>
        /// <param name="reader">XmlReader</param>
        /// <param name="elementName">要素名</param>
        /// <returns>要素の値</returns>
        private string ReadXMLElementIfUnfounded(XmlReader reader, string elementName)
        {
            // Only XmlException is caught, so an absent optional element becomes an empty string.
            // Any other exception still reaches the caller's catch.
            string retStr = null;
            try
            {
                retStr = reader.ReadElementString(elementName);
            }
            catch (XmlException)
            {
                retStr = string.Empty;
            }

            return retStr;
        }


        /// <summary>
        /// フィルタをコピーする
        /// </summary>
        public void CopyFilter()
        {
            // Starts in the user's Personal folder with filterFileName as the suggested name. The
            // dialog asks before overwriting and requires an existing folder.
            using (var saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Filter = "フィルタ(*.zip)|*.zip";
                saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                saveFileDialog.FileName = filterFileName;
                saveFileDialog.FilterIndex = 1;
                saveFileDialog.Title = "フィルタの保存";
                saveFileDialog.RestoreDirectory = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.CheckPathExists = true;

                DialogResult dialogResult = saveFileDialog.ShowDialog();

                // Cancel or close does nothing and shows no message.
                if (dialogResult == DialogResult.OK)
                {
                    // 複製元
                    var currentDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    // The source is looked up next to the executing assembly, not in the current
                    // working directory.
                    var sourceFile = Path.Combine(currentDir, filterFileName);

                    // 複製先
                    var selectedFilePath = saveFileDialog.FileName;
                    try
                    {
                        // Passes overwrite true because the dialog has already confirmed any
                        // overwrite with the user.
                        File.Copy(sourceFile, selectedFilePath, true);
                    }
                    catch (Exception e)
                    {
                        // Any copy failure shows the resource message plus the exception text and
                        // returns before the success message.
                        System.Windows.MessageBox.Show(string.Format("{0}\n{1}", Resources.MSG_COPY_FILTER_FAILURE, e.Message), Resources.ApplicationName, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    System.Windows.MessageBox.Show(Resources.MSG_COPY_FILTER_SUCCESS, Resources.ApplicationName, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }
    }
}
