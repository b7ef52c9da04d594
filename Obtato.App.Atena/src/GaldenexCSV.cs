/*
 * Writes the address book as Shift-JIS CSV with one 54-column row per person, combining each
 * record with the given InvoiceSetting. For each row, SelectContactType first copies the record's
 * home, office or other block into the Contact properties, and the row building then reads them,
 * so the two calls must stay in that order. GaldenexCSVOut writes nothing itself: it attaches the
 * writing to the worker's DoWork, and the file is produced when that worker runs.
 * GetOptimizedStringSetList keeps two address lines within their Shift-JIS byte limits.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Obtato;
using Obtato.App.Atena.Model;


namespace Obtato.App.Atena
{
    internal class GaldenexCSV
    {
       

        /// <summary>
        /// Values match the integer ContactType read from the address book.
        /// </summary>
        public enum enumContactType: int
        {
            HOME = 0, 
            OFFICE = 1,
            OTHER  = 2
        }
        /// <summary>
        /// Limits passed to the StringFormat cutting helpers; GetOptimizedStringSetList checks the
        /// two address limits as Shift-JIS byte counts.
        /// </summary>
        private const int MAX_SIZE_CODE = 20; // 得意先コード
        private const int MAX_SIZE_PHONE = 15; // 電話番号
        private const int MAX_SIZE_ADDRESS_CODE = 8; // 郵便番号
        private const int MAX_SIZE_ADDRESS1 = 64; // 住所一行目
        private const int MAX_SIZE_ADDRESS2 = 32; // 住所二行目
        private const int MAX_SIZE_ORANIZATION = 50; // 組織名
        private const int MAX_SIZE_DEPARTMENT = 50; // 部署
        private const int MAX_SIZE_NAME = 32; // 名前
        private const int MAX_SIZE_HURIGANA = 32; //フリガナ
        private const int MAX_SIZE_SUFFIX = 4; //敬称
        private const int MAX_SIZE_PRODUCT = 50; // 製品名
        private const string PRODUCTNAME_DEFAULT = "商品";
        /// <summary>
        /// These Contact properties hold the current row's selected address block, so one instance
        /// must not build two rows at once.
        /// </summary>
        public string ContactAddressCode { get; set; }
        public string ContactAddress1 { get; set; }
        public string ContactAddress2 { get; set; }
        public string ContactPhone { get; set; }
        public string ContactFAX { get; set; }
        public string ContactCellPhone { get; set; }
        public string ContactEmail { get; set; }
        public string ContactWeb { get; set; }
        public string ContactMemo { get; set; }

        /// <summary>
        /// メイン住所欄の選択（HOME,OFFICEなど）
        /// </summary>
        public void SelectContactType(List<JyusyourokData> jyusyourokList, int iRow)
        {
            // 1 selects the office block and 2 the other block. Any other value, including
            // unexpected ones, falls back to home. The other block has no memo, so ContactMemo is
            // emptied.
            switch (jyusyourokList[iRow].ContactType)
            {
                case (int)enumContactType.OFFICE:
                    this.ContactAddressCode = jyusyourokList[iRow].OfficeAddressCode;
                    this.ContactAddress1 = jyusyourokList[iRow].OfficeAddress1;
                    this.ContactAddress2 = jyusyourokList[iRow].OfficeAddress2;
                    this.ContactPhone = jyusyourokList[iRow].OfficePhone;
                    this.ContactFAX = jyusyourokList[iRow].OfficeFAX;
                    this.ContactCellPhone = jyusyourokList[iRow].OfficeCellPhone;
                    this.ContactEmail = jyusyourokList[iRow].OfficeEmail;
                    this.ContactWeb = jyusyourokList[iRow].OfficeWeb;
                    this.ContactMemo = jyusyourokList[iRow].OfficeMemo;
                    break;
                case (int)enumContactType.OTHER:
                    this.ContactAddressCode = jyusyourokList[iRow].OtherAddressCode;
                    this.ContactAddress1 = jyusyourokList[iRow].OtherAddress1;
                    this.ContactAddress2 = jyusyourokList[iRow].OtherAddress2;
                    this.ContactPhone = jyusyourokList[iRow].OtherPhone;
                    this.ContactFAX = jyusyourokList[iRow].OtherFAX;
                    this.ContactCellPhone = jyusyourokList[iRow].OtherCellPhone;
                    this.ContactEmail = jyusyourokList[iRow].OtherEmail;
                    this.ContactWeb = jyusyourokList[iRow].OtherWeb;
                    this.ContactMemo = "";
                    break;
                default:
                    this.ContactAddressCode = jyusyourokList[iRow].HomeAddressCode;
                    this.ContactAddress1 = jyusyourokList[iRow].HomeAddress1;
                    this.ContactAddress2 = jyusyourokList[iRow].HomeAddress2;
                    this.ContactPhone = jyusyourokList[iRow].HomePhone;
                    this.ContactFAX = jyusyourokList[iRow].HomeFAX;
                    this.ContactCellPhone = jyusyourokList[iRow].HomeCellPhone;
                    this.ContactEmail = jyusyourokList[iRow].HomeEmail;
                    this.ContactWeb = jyusyourokList[iRow].HomeWeb;
                    this.ContactMemo = jyusyourokList[iRow].HomeMemo;
                    break;
            }

        }
        /// <summary>
        /// ヤマトCSVの書き出し。
        /// </summary>
        /// <param name="jyusyourokList"></param>
        /// <param name="FilePath"></param>
        /// <param name="Worker"></param>
        public void GaldenexCSVOut(InvoiceSetting invoiceSetting, List<JyusyourokData> jyusyourokList, string FilePath, SuspendableWorker Worker)
        {
            
            Worker.DoWork += (s, e) =>
            {
                try
                {
                    // An existing file at FilePath is truncated, matching the overwrite
                    // confirmation made before the work starts.
                    using (var sw = new StreamWriter(FilePath, false, Encoding.GetEncoding("Shift-JIS")))
                    {
                        string ctrlCode = String.Empty;

                        List<string> trimedBuilding = new List<string>(); // 建物名
                        List<string> trimedCompanyBuilding = new List<string>(); // 建物名

                        // The file begins with one empty line before the data rows.
                        sw.WriteLine();
                        for (int i = 0; i < jyusyourokList.Count(); i++)
                        {
                            trimedBuilding.Clear();
                            trimedCompanyBuilding.Clear();
                            // Cancellation is checked before each row. The partly written file is
                            // closed and deleted, and e.Cancel marks the run as cancelled, so the
                            // completion handler shows no message.
                            if (Worker.CancellationPending == true)
                            {
                                e.Cancel = true;
                                sw.Close();
                                File.Delete(FilePath);
                                return;
                            }
                            // 【項目追加作業】
                            // 宛先グループに新しく追加する項目がある場合、利用する値を定義づける。


                            //  接続先の住所欄を設定
                            this.SelectContactType(jyusyourokList, i); //対象の住所ブロックの選択を行う。

                            // A person without a name is exported under the organization name and
                            // its reading instead.
                            if (jyusyourokList[i].Name.Length == 0)
                            {
                                jyusyourokList[i].Name = jyusyourokList[i].Oranization;
                                jyusyourokList[i].NameHurigana = jyusyourokList[i].OranizationHurigana;
                            }


                            // ctrlCode holds the first product name, or the default when Product1
                            // is null or empty.
                            ctrlCode = string.IsNullOrEmpty(jyusyourokList[i].Product1) ? PRODUCTNAME_DEFAULT : jyusyourokList[i].Product1;


                            // 建物名のトリミング
                            trimedBuilding = GetOptimizedStringSetList(this.ContactAddress1, this.ContactAddress2, MAX_SIZE_ADDRESS1, MAX_SIZE_ADDRESS2);

                            // 会社の住所
                            trimedCompanyBuilding = GetOptimizedStringSetList(jyusyourokList[i].CompanyAdddress1, jyusyourokList[i].CompanyAdddress2, MAX_SIZE_ADDRESS1, MAX_SIZE_ADDRESS2);

                            // ヤマトフォーマットの作成
                            CSVLine csvline = new CSVLine();
                            // Numbers in the trailing comments are 1-based column positions.
                            // Inserting a column would shift every later position, so a new value
                            // goes into an existing empty column.
                            csvline.AddColumn(""); //  1
                            csvline.AddColumn(((int)invoiceSetting.Y_InvoiceKind).ToString()); //  2
                            csvline.AddColumn(((int)invoiceSetting.Y_CoolKind).ToString()); //  3
                            csvline.AddColumn(""); //  4
                            // Invariant culture keeps the slash separator, giving a four-digit
                            // year, month and day joined by slashes on any system locale.
                            csvline.AddColumn(DateTime.Today.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture)); //  5
                            csvline.AddColumn(""); //  6
                            csvline.AddColumn(""); //  7
                            csvline.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuAlphabetNumber, jyusyourokList[i].Code), MAX_SIZE_CODE)); //  8
                            csvline.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, this.ContactPhone), MAX_SIZE_PHONE)); //  9
                            csvline.AddColumn(""); // 10
                            csvline.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, this.ContactAddressCode), MAX_SIZE_ADDRESS_CODE)); // 11
                            csvline.AddColumn(trimedBuilding[0]); // 12
                            csvline.AddColumn(trimedBuilding[1]); // 13
                            csvline.AddColumn(StringFormat.CutStringByte(jyusyourokList[i].Oranization, MAX_SIZE_ORANIZATION)); // 14
                            csvline.AddColumn(StringFormat.CutStringByte(jyusyourokList[i].Department, MAX_SIZE_DEPARTMENT)); // 15
                            csvline.AddColumn(StringFormat.CutStringByte(jyusyourokList[i].Name, MAX_SIZE_NAME)); // 16
                            csvline.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuKana, jyusyourokList[i].NameHurigana), MAX_SIZE_HURIGANA)); // 17
                            csvline.AddColumn(StringFormat.CutStringByte(jyusyourokList[i].Suffix, MAX_SIZE_SUFFIX)); // 18
                            csvline.AddColumn(""); // 19
                            csvline.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[i].CompanyPhone), MAX_SIZE_PHONE)); // 20
                            csvline.AddColumn(""); // 21
                            csvline.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[i].CompanyAdddressCode), MAX_SIZE_ADDRESS_CODE)); // 22
                            csvline.AddColumn(trimedCompanyBuilding[0]); // 23
                            csvline.AddColumn(trimedCompanyBuilding[1]); // 24
                            csvline.AddColumn(StringFormat.CutStringByte(jyusyourokList[i].CompanyName, 32)); // 25
                            csvline.AddColumn(""); // 26
                            csvline.AddColumn(""); // 27
                            csvline.AddColumn(StringFormat.CutStringByte(ctrlCode, MAX_SIZE_PRODUCT)); // 28
                            csvline.AddColumn(""); // 29
                            csvline.AddColumn(StringFormat.CutStringByte(jyusyourokList[i].Product2, MAX_SIZE_PRODUCT)); // 30
                            csvline.AddColumn(""); // 31
                            csvline.AddColumn(""); // 32
                            csvline.AddColumn(""); // 33
                            csvline.AddColumn(""); // 34
                            csvline.AddColumn(""); // 35
                            csvline.AddColumn(""); // 36
                            csvline.AddColumn(""); // 37
                            csvline.AddColumn(""); // 38
                            csvline.AddColumn(""); // 39
                            csvline.AddColumn(invoiceSetting.Y_DemandPaymentCustomerNo); // 40
                            csvline.AddColumn(invoiceSetting.Y_DemandPaymentClassNo); // 41
                            csvline.AddColumn(invoiceSetting.Y_FareManagementNo); // 42
                            csvline.AddColumn(""); // 43
                            csvline.AddColumn(""); // 44
                            csvline.AddColumn(""); // 45
                            csvline.AddColumn(""); // 46
                            csvline.AddColumn(""); //  47
                            csvline.AddColumn(""); //  48
                            csvline.AddColumn(""); //  49
                            csvline.AddColumn(""); //  50
                            csvline.AddColumn(""); //  51
                            csvline.AddColumn(""); //  52
                            csvline.AddColumn(""); //  53
                            csvline.AddColumn(""); //  54
                            sw.WriteLine(csvline.GetLineString());
                            csvline = null;

                            // Reports the number of rows written so far, which the progress bar
                            // compares with the record count.
                            Worker.ReportProgress(i + 1, null);
                            Worker.SuspendIfRequested();
                        }
                        sw.Close();
                    }
                }
                catch (System.Exception)
                {
                    // Rethrows unchanged, so a write failure ends the work with an error, which
                    // AtenaViewModelBase reports as an access failure on FullPath.
                    throw;
                }



            };

        }






        /// <summary>
        /// Returns the two lines unchanged when each fits its limit; otherwise it joins them and
        /// passes the whole text to SplitByByteSize with both limits. Callers read entries 0 and 1,
        /// so the result needs at least two. For example, lines of 70 and 10 bytes exceed the first
        /// limit of 64, so the joined 80-byte text is re-split, while lines of 40 and 20 bytes are
        /// kept as they are.
        /// </summary>
        private List<string> GetOptimizedStringSetList(string str1, string str2, int field1MaxByteCount, int field2MaxByteCount)
        {
            var result = new List<string>();

            if (StringFormat.GetSJISByteCount(str1) > field1MaxByteCount || StringFormat.GetSJISByteCount(str2) > field2MaxByteCount)
            {
                result = StringFormat.SplitByByteSize(str1 + str2, new int[]{field1MaxByteCount, field2MaxByteCount});
                
            }
            else
            {
                result.Add(str1);
                result.Add(str2);
            }
            return result;
        }
    }
}
