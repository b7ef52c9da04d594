/*
 * Writes address-book records to a Shift-JIS CSV file for shipping invoices, one line per record,
 * inside a SuspendableWorker's DoWork handler. SeinoCSVOut only attaches that handler, so the
 * caller must start the worker for anything to happen. For each record, SelectContactType copies
 * the chosen contact fields into this object's properties. The two addresses are then refitted
 * into byte-limited column pairs, a shipping date and a number from UniqNumberManager are taken,
 * and CreateCSVLine assembles a 42-column line. The invoice settings get their fixed values once
 * before the loop, so every line shares them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using Obtato.App.Atena.Model;

namespace Obtato.App.Atena
{
    /// <summary>
    /// Not thread-safe per instance: the Contact* properties carry state from SelectContactType to
    /// CreateCSVLine for the current row, so two exports running at once on one instance would
    /// overwrite each other's values.
    /// </summary>
    class SeinoCSV
    {
        #region CSV書き出しのための定義

        // Max文字列バイト数の定義
        private const int MAX_SIZE_PHONE = 13;
        /// <summary>
        /// Each limit is a Shift-JIS byte count, not a character count; for example, a 40-byte
        /// field holds at most 20 double-byte characters.
        /// </summary>
        private const int MAX_SIZE_ADDRESS_CODE = 7;
        private const int MAX_SIZE_COMPANY_ADDRESS = 40;
        private const int MAX_SIZE_CONTACT_ADDRESS = 60;
        private const int MAX_SIZE_ORANIZATION = 60;
        private const int MAX_SIZE_DEPARTMENT = 60;
        private const int MAX_SIZE_COMPANY_NAME = 40;

        // CSV出力のエンコーディング
        private const string CSVFILE_ENCODINGNAME = @"Shift-JIS";

        // 出荷日フォーマット文字列
        private const string STRFORMAT_SHIPPINGDATE = "yyyyMMdd";
        #endregion

        /// <summary>
        /// Filled by SelectContactType for the record being written, then read by the address split
        /// and by CreateCSVLine; they are only meaningful inside one loop iteration.
        /// </summary>
        public string ContactAddressCode { get; set; }
        public string ContactAddress1 { get; set; }
        public string ContactAddress2 { get; set; }
        public string ContactPhone { get; set; }

        #region Public Methods

        /// <summary>
        /// seinoCsv出力を実行
        /// </summary>
        /// <param name="invoiceSetting">請求設定値</param>
        /// <param name="jyusyourokList">住所録データリスト</param>
        /// <param name="FilePath">出力ファイルパス</param>
        /// <param name="Worker">出力処理を実行するWorker</param>
        public void SeinoCSVOut(InvoiceSetting invoiceSetting, List<JyusyourokData> jyusyourokList, string FilePath, SuspendableWorker Worker)
        {
            // Workerの設定
            Worker.DoWork += ((s, e) =>
            {
                // The catch only rethrows, so an exception ends DoWork and BackgroundWorker
                // reports it through RunWorkerCompletedEventArgs.Error.
                try
                {
                    // StreamWriter(出力先ファイル名, append, 文字エンコーディング)
                    using (StreamWriter sw = new StreamWriter(FilePath, false, Encoding.GetEncoding(CSVFILE_ENCODINGNAME)))
                    {
                        // 1レコードの住所フィールドを分割格納するリスト
                        List<string> contactAddrLst = new List<string>();
                        List<string> companyAddrLst = new List<string>();

                        string shippingDate   = string.Empty;
                        string uniqNumber     = string.Empty;
                        CSVLine csvLine;
                        // A new manager per run, so each export starts numbering from 000001 under
                        // a fresh base time.
                        UniqNumberManager uniqNumberMng = new UniqNumberManager();

                        //-------------------------------------------------
                        // 請求区分依存の固定請求値をセット
                        //-------------------------------------------------
                        SetHiddenInvoiceItemFixedValue(ref invoiceSetting);

                        //-------------------------------------------------
                        // 住所録Dataを元にCSVデータ作成
                        //-------------------------------------------------
                        for (int i = 0; i < jyusyourokList.Count(); i++)
                        {
                            // CSVデータリスト初期化
                            contactAddrLst.Clear();
                            companyAddrLst.Clear();

                            //-------------------------------------------------
                            // キャンセルリクエスト時はCSVファイル削除し、ループを抜ける
                            //-------------------------------------------------
                            if (Worker.CancellationPending == true)
                            {
                                // Setting e.Cancel makes RunWorkerCompleted report Cancelled; the
                                // writer is closed before File.Delete so the open handle does not
                                // block deletion, and lines already written are discarded with the
                                // file.
                                e.Cancel = true;
                                sw.Close();
                                File.Delete(FilePath);

                                return;
                            }

                            //-------------------------------------------------
                            // 郵便番号、住所(1-2)、電話の選択 Property格納
                            //-------------------------------------------------
                            SelectContactType(jyusyourokList[i]);
                            if(0 == jyusyourokList[i].Oranization.Length){
                                // 「送り先会社名」string.emptyの場合、住所録Nameで置き換える
                                jyusyourokList[i].Oranization = jyusyourokList[i].Name;
                            }

                            //-------------------------------------------------
                            // 住所がバイト数を超える場合は、
                            // 住所カラム(2項目)に分割し直す
                            //-------------------------------------------------
                            contactAddrLst = GetOptimizedStringSetList(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, ContactAddress1), StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, ContactAddress2), MAX_SIZE_CONTACT_ADDRESS, MAX_SIZE_CONTACT_ADDRESS);
                            // Both address pairs are refitted into 40-byte company columns and
                            // 60-byte contact columns before they go into the line, where
                            // CreateCSVLine reads indexes 0 and 1 of each list.
                            companyAddrLst = GetOptimizedStringSetList(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[i].CompanyAdddress1), StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[i].CompanyAdddress2), MAX_SIZE_COMPANY_ADDRESS, MAX_SIZE_COMPANY_ADDRESS);

                            //-------------------------------------------------
                            // 出荷日付・ユニーク番号を取得
                            //-------------------------------------------------
                            shippingDate    = GetShippingDateStr();
                            // Taken per row, so every line gets the next counter value, such as
                            // base time followed by 000001, then 000002.
                            uniqNumber      = uniqNumberMng.GetNextNumber();

                            //-------------------------------------------------
                            // csvLine リストを丸ごと書き出し
                            //-------------------------------------------------
                            csvLine = CreateCSVLine(invoiceSetting, jyusyourokList[i], contactAddrLst, companyAddrLst, shippingDate, uniqNumber);
                            // Lines go out one at a time, so a cancel removes only a partially
                            // built file and never leaves a half-written line behind.
                            sw.WriteLine(csvLine.GetLineString());
                            // ReportProgress receives the count of rows written so far, for
                            // example 3 after the third record, not a percentage; BackgroundWorker
                            // throws unless WorkerReportsProgress is enabled.
                            csvLine = null;

                            //-------------------------------------------------
                            // ProgressReport
                            //-------------------------------------------------
                            Worker.ReportProgress(i + 1);

                            //-------------------------------------------------
                            // 中断要求があれば再開されるまで待機する
                            //-------------------------------------------------
                            Worker.SuspendIfRequested();
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            });
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// ContactType値に応じて、郵便番号・住所(1・2)・電話番号をセット
        /// </summary>
        /// <param name="jyusyourokDt"></param>
        private void SelectContactType(JyusyourokData jyusyourokDt)
        {
            // Must run before the address split and CreateCSVLine for the same record. ContactType
            // 1 selects the office fields, 2 the other fields, and any other value, including 0,
            // selects the home fields.
            switch (jyusyourokDt.ContactType)
            {
                case 1: // 会社
                    ContactAddressCode = jyusyourokDt.OfficeAddressCode;
                    ContactAddress1 = jyusyourokDt.OfficeAddress1;
                    ContactAddress2 = jyusyourokDt.OfficeAddress2;
                    ContactPhone = jyusyourokDt.OfficePhone;
                    break;
                case 2: // その他
                    ContactAddressCode = jyusyourokDt.OtherAddressCode;
                    ContactAddress1 = jyusyourokDt.OtherAddress1;
                    ContactAddress2 = jyusyourokDt.OtherAddress2;
                    ContactPhone = jyusyourokDt.OtherPhone;
                    break;
                default:// 個人
                    ContactAddressCode = jyusyourokDt.HomeAddressCode;
                    ContactAddress1 = jyusyourokDt.HomeAddress1;
                    ContactAddress2 = jyusyourokDt.HomeAddress2;
                    ContactPhone = jyusyourokDt.HomePhone;
                    break;
            }
        }

        /// <summary>
        /// Returns the two address parts unchanged when both fit. If either part exceeds its limit,
        /// for example a 70-byte first part against 60, the parts are joined and re-split by
        /// StringFormat.SplitByByteSize using the two limits, so text can move from the first
        /// column to the second.
        /// </summary>
        private List<string> GetOptimizedStringSetList(string str1, string str2, int field1MaxByteCount, int field2MaxByteCount)
        {
            List<string> rtnList = new List<string>();
            // The check uses Shift-JIS byte counts to match the file's encoding, so double-byte
            // characters count as two.
            if (StringFormat.GetSJISByteCount(str1) > field1MaxByteCount || StringFormat.GetSJISByteCount(str2) > field2MaxByteCount)
            {
                rtnList = StringFormat.SplitByByteSize(str1 + str2, new int[] { field1MaxByteCount, field2MaxByteCount });
            }
            else
            {
                rtnList.Add(str1);
                rtnList.Add(str2);
            }
            return rtnList;
        }

        /// <summary>
        /// 一行を作成する。
        /// </summary>
        /// <param name="invSet">請求設定値</param>
        /// <param name="jyusyourokDt">住所録値</param>
        /// <param name="contactAddrLst">連絡先住所リスト</param>
        /// <param name="companyAddrLst">会社住所リスト</param>
        /// <param name="shippingDate">出荷日付</param>
        /// <param name="uniqNumberPerUser">ユニーク番号</param>
        /// <returns></returns>
        private CSVLine CreateCSVLine(InvoiceSetting invSet, JyusyourokData jyusyourokDt, List<string> contactAddrLst, List<string> companyAddrLst, string shippingDate, string uniqNumberPerUser)
        {
            // Column positions are fixed by the order of AddColumn calls, and the empty strings
            // hold the unused slots. Inserting or removing a call shifts every later column of the
            // 42.
            CSVLine csvLine = new CSVLine();

            // The shipper number is reduced to half-width digits and capital letters; it gets no
            // length cut, unlike the other text fields.
            csvLine.AddColumn(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberAndCapAlphabet, invSet.K_ShipperNo));
            csvLine.AddColumn("");
            csvLine.AddColumn(shippingDate);
            csvLine.AddColumn("");

            // ユニーク番号
            csvLine.AddColumn(uniqNumberPerUser);

            // 支払種別
            csvLine.AddColumn(((int)invSet.K_PayKind).ToString());
            // 請求種別
            csvLine.AddColumn(((int)invSet.K_InvoiceKind).ToString());
            // 個数
            csvLine.AddColumn(invSet.K_NumberOfPackages != null ? invSet.K_NumberOfPackages.Value.ToString() : string.Empty);
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            // 取引先会社名
            csvLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokDt.CompanyName), MAX_SIZE_COMPANY_NAME));
            // 取引先住所1-1
            csvLine.AddColumn(companyAddrLst[0]);
            // 取引先住所1-2
            csvLine.AddColumn(companyAddrLst[1]);
            // 取引先電話番号
            csvLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokDt.CompanyPhone), MAX_SIZE_PHONE));

            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");

            // 届け先郵便番号
            csvLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumber, ContactAddressCode), MAX_SIZE_ADDRESS_CODE));
            // 届け先会社名
            csvLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokDt.Oranization), MAX_SIZE_ORANIZATION));
            // 届け先部課
            csvLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokDt.Department), MAX_SIZE_DEPARTMENT));
            
            // 届け先住所1-1
            csvLine.AddColumn(contactAddrLst[0]);
            // 届け先住所1-2
            csvLine.AddColumn(contactAddrLst[1]);
            // 届け先電話番号
            csvLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, ContactPhone), MAX_SIZE_PHONE));

            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");

            #region 不要項目
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            csvLine.AddColumn("");
            #endregion
            // The address lists are indexed 0 and 1 directly, so each must contain at least two
            // entries when this runs.
            return csvLine;
        }

        /// <summary>
        /// 出荷日付を取得する
        /// </summary>
        /// <returns></returns>
        private string GetShippingDateStr()
        {
            // Read once per row, so an export that crosses midnight produces two different dates.
            // InvariantCulture keeps the output in Gregorian yyyyMMdd regardless of the thread's
            // culture.
            return DateTime.Now.ToString(STRFORMAT_SHIPPINGDATE, CultureInfo.InvariantCulture);
        }


        /// <summary>
        /// 請求区分依存の固定値をセット
        /// </summary>
        /// <param name="invSetToWrite"></param>
        private void SetHiddenInvoiceItemFixedValue(ref InvoiceSetting invSetToWrite)
        {
            // Runs before the loop through the captured invoiceSetting, so the forced values
            // appear on every line. Kinds not listed keep whatever package count and pay kind the
            // caller set.
            switch (invSetToWrite.K_InvoiceKind)
            {
                case enumK_InvoiceKind.PARCELSERVICE:
                    invSetToWrite.K_NumberOfPackages= InvoiceSetting.K_NumberOfPackages_FixedVal;
                    invSetToWrite.K_PayKind = InvoiceSetting.K_PayKind_FixedVal;
                    break;
                case enumK_InvoiceKind.MINISERVICE:
                    invSetToWrite.K_NumberOfPackages = InvoiceSetting.K_NumberOfPackages_FixedVal;
                    break;
                case enumK_InvoiceKind.MAILORDERSERVICE:
                    invSetToWrite.K_PayKind = InvoiceSetting.K_PayKind_FixedVal;
                    break;
            }
        }
        #endregion

        #region 出荷番号ジェネレータ
        /// <summary>
        /// 出荷番号ジェネレータクラス
        /// </summary>
        internal class UniqNumberManager
        {
            // 前時点でのユニーク番号の保持
            private int _uniqNumber;

            // Maxユニーク番号
            private readonly int MAX_UNIQNUMBER = 999999;

            // ユニーク番号用基礎時刻文字列フォーマット
            private readonly string STRFORMAT_DATETIME = "yyyyMMddHHmmss";

            // ユニーク番号用連番フォーマット
            private readonly string STRFORMAT_NUMBER = "000000";

            // ユニーク番号用基礎時刻
            private DateTime? _baseTime;

            /// <summary>
            /// コンストラクタ
            /// </summary>
            internal UniqNumberManager()
            {
                // Starting with no base time makes the first GetNextNumber call set it, so the
                // timestamp reflects when the first number is drawn, not when the manager was
                // constructed.
                _uniqNumber = 0;
                _baseTime = null;
            }

            /// <summary>
            /// 次のユニーク番号を返す
            /// </summary>
            /// <returns>ユニーク番号</returns>
            internal string GetNextNumber()
            {
                //------------------------------
                // 基底時刻が未設定のとき
                //------------------------------
                if (_baseTime == null)
                {
                    // 基底時刻を現在時刻にリセットする
                    SetBaseTime();
                }
                //------------------------------
                // 現時点での番号が最大番号であるとき
                //------------------------------
                if (_uniqNumber >= MAX_UNIQNUMBER)
                {
                    // 基底時刻を現在時刻にリセットする
                    SetBaseTime();

                    // ユニーク番号を最初の番号にリセットする
                    _uniqNumber = 0;
                }

                // ユニーク番号をインクリメントしてユニーク番号返す
                _uniqNumber++;
                // The counter runs from 1 to 999999. After 999999 has been returned, the next call
                // takes a new base time and restarts at 1, so numbers stay distinct as long as the
                // clock has moved to a new second.
                return GetFormattedNumber();
            }

            /// <summary>
            /// ユニーク番号にフォーマットをかけて返す。
            /// </summary>
            /// <returns></returns>
            private string GetFormattedNumber()
            {
                // Produces 20 characters: a 14-digit timestamp followed by a zero-padded 6-digit
                // counter, for example yyyyMMddHHmmss followed by 000042.
                return _baseTime.Value.ToString(STRFORMAT_DATETIME, CultureInfo.InvariantCulture)
                        + _uniqNumber.ToString(STRFORMAT_NUMBER);
            }

            /// <summary>
            /// 基底時刻を現在時刻に変更する
            /// </summary>
            private void SetBaseTime()
            {
                // Local time, not UTC, so the prefix follows the machine's clock and time zone.
                _baseTime = DateTime.Now;
            }
        }
        #endregion
    }
}
