/*
 * Writes address-book rows to a Shift-JIS CSV file with one line per row, using a column layout
 * chosen by the invoice kind. SagawaCSVOut only attaches a handler to the worker's DoWork event,
 * so the file is produced when that worker runs. For each row, SelectContactType copies the home,
 * office or other details into the Contact* properties, and the loop reads them straight
 * afterwards; this shared instance state means the two steps must stay in that order for each row.
 * GetOptimizedStringSetList fits address text into fixed-width fields. Between rows the loop
 * checks for cancellation, reports progress and may suspend.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;

using Obtato.App.Atena.Model;

namespace Obtato.App.Atena
{
    class SagawaCSV
    {
        //** 定数 *************
        public enum enumContactType
        {
            /// <summary>
            /// The numbers matter because SelectContactType compares them, cast to int, with each
            /// row's integer ContactType.
            /// </summary>
            HOME                    = 0,            //自宅
            OFFICE                  = 1,            //勤務先
            OTHER                   = 2,            //その他
        };

        //** メンバー変数 *****
        private const int MAX_SIZE_CODE = 20;
        /// <summary>
        /// These limits go to CutStringLen and GetOptimizedStringSetList; in the latter they are
        /// compared with string.Length, so they are counted as characters there.
        /// </summary>
        private const int MAX_SIZE_PHONE = 14;
        private const int MAX_SIZE_ADDRESS_CODE = 8;
        private const int MAX_SIZE_ADDRESS = 16;
        private const int MAX_SIZE_ORANIZATION = 16;
        private const int MAX_SIZE_DEPARTMENT = 16;
        private const int MAX_SIZE_NAME = 16;

        /// <summary>
        /// These hold the details of the row most recently passed to SelectContactType and are
        /// overwritten on each call, so they only describe that row until the next call.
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




        //------------------------------
        // Function  :  データの送付先を切り替える
        // Param     :  IN : 住録データ　　OUT:　
        public void SelectContactType(List<JyusyourokData> jyusyourokList, int iRow)
        {
            // iRow must index an existing row, or the list indexer throws
            // ArgumentOutOfRangeException before any property is set.
            switch (jyusyourokList[iRow].ContactType)
            {
                case (int)enumContactType.OFFICE:
                    ContactAddressCode = jyusyourokList[iRow].OfficeAddressCode;
                    ContactAddress1 = jyusyourokList[iRow].OfficeAddress1;
                    ContactAddress2 = jyusyourokList[iRow].OfficeAddress2;
                    ContactPhone = jyusyourokList[iRow].OfficePhone;
                    ContactFAX = jyusyourokList[iRow].OfficeFAX;
                    ContactCellPhone = jyusyourokList[iRow].OfficeCellPhone;
                    ContactEmail = jyusyourokList[iRow].OfficeEmail;
                    ContactWeb = jyusyourokList[iRow].OfficeWeb;
                    ContactMemo = jyusyourokList[iRow].OfficeMemo;
                    break;
                case (int)enumContactType.OTHER:
                    ContactAddressCode = jyusyourokList[iRow].OtherAddressCode;
                    ContactAddress1 = jyusyourokList[iRow].OtherAddress1;
                    ContactAddress2 = jyusyourokList[iRow].OtherAddress2;
                    ContactPhone = jyusyourokList[iRow].OtherPhone;
                    ContactFAX = jyusyourokList[iRow].OtherFAX;
                    ContactCellPhone = jyusyourokList[iRow].OtherCellPhone;
                    ContactEmail = jyusyourokList[iRow].OtherEmail;
                    ContactWeb = jyusyourokList[iRow].OtherWeb;
                    // The memo is set to empty on purpose so that a memo from an earlier row is
                    // not carried over into this one.
                    ContactMemo = "";
                    break;
                // Home details are used both for home and for any unknown contact type.
                default:
                    ContactAddressCode = jyusyourokList[iRow].HomeAddressCode;
                    ContactAddress1 = jyusyourokList[iRow].HomeAddress1;
                    ContactAddress2 = jyusyourokList[iRow].HomeAddress2;
                    ContactPhone = jyusyourokList[iRow].HomePhone;
                    ContactFAX = jyusyourokList[iRow].HomeFAX;
                    ContactCellPhone = jyusyourokList[iRow].HomeCellPhone;
                    ContactEmail = jyusyourokList[iRow].HomeEmail;
                    ContactWeb = jyusyourokList[iRow].HomeWeb;
                    ContactMemo = jyusyourokList[iRow].HomeMemo;
                    break;
            }
        }

        /// <summary>
        /// Nothing is written when this returns; the lambda runs only when the worker starts. Each
        /// call adds another handler with +=, so two calls on one worker would run the export twice
        /// into the same path.
        /// </summary>
        public void SagawaCSVOut(InvoiceSetting invoiceSetting, List<JyusyourokData> jyusyourokList, string FilePath, SuspendableWorker Worker)
        {
            Worker.DoWork += (s, e) =>
                {
                    try
                    {
                        // Passing false truncates any existing file, so each run starts the CSV
                        // from scratch.
                        using (StreamWriter sw = new StreamWriter(FilePath, false,
                            System.Text.Encoding.GetEncoding("Shift-JIS"))) // Shift_JIS
                        {
                            // メインループ
                            List<string> conAddr = new List<string>();
                            // These initial lists are replaced on every row by the splitter's
                            // result.
                            List<string> cmpAddr = new List<string>();

                            // 実行ループ
                            for (int iRow = 0; iRow < jyusyourokList.Count(); iRow++)
                            {
                                // Cancellation is checked before each row. The writer is closed
                                // first so that the file is no longer held open when it is
                                // deleted, and a cancelled run leaves no file behind.
                                if (Worker.CancellationPending)
                                {
                                    e.Cancel = true;
                                    sw.Close();
                                    File.Delete(FilePath);
                                    break;
                                }

                                // 連絡先選択
                                SelectContactType(jyusyourokList, iRow);

                                //勤務先の名前が空の場合は、ユーザ名を格納
                                if(jyusyourokList[iRow].Oranization.Length == 0)
                                {
                                    // This writes back into the caller's list, so after the export
                                    // an empty organization keeps the person's name and reading.
                                    jyusyourokList[iRow].Oranization        = jyusyourokList[iRow].Name;
                                    jyusyourokList[iRow].OranizationHurigana= jyusyourokList[iRow].NameHurigana;
                                }
                                // Text is turned into full-width characters before the lengths are
                                // measured. The contact address can spill into a third
                                // 16-character field, while the company address has only two.
                                conAddr = GetOptimizedStringSetList(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, ContactAddress1), StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, ContactAddress2), MAX_SIZE_ADDRESS, MAX_SIZE_ADDRESS, MAX_SIZE_ADDRESS  );
                                // Only two limits are passed here, so the extra limit is 0 and the
                                // company address is fitted into two fields.
                                cmpAddr = GetOptimizedStringSetList(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].CompanyAdddress1), StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].CompanyAdddress2), MAX_SIZE_ADDRESS, MAX_SIZE_ADDRESS);

                                // CSVファイル作成
                                CSVLine op = new CSVLine();
                                //注文主　電話番号...
                                if (invoiceSetting.S_InvoiceKind == enumS_InvoiceKind.MAILSERVICE)
                                {
                                    // Mail-service rows have ten columns: two empty, phone, postal
                                    // code, three address parts, organization, department and one
                                    // empty column.
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    // The phone is filtered before it is cut, so the limit of 14
                                    // applies to the filtered text, not to the raw input.
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, ContactPhone), MAX_SIZE_PHONE));
                                    //お届け先郵便番号...
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen,ContactAddressCode), MAX_SIZE_ADDRESS_CODE));
                                    // Indexes 0 and 1 rely on the list having at least two
                                    // entries, which the unsplit path of GetOptimizedStringSetList
                                    // always provides.
                                    op.AddColumn(conAddr[0]);    //住所
                                    op.AddColumn(conAddr[1]);
                                    // A third address part exists only when the address had to be
                                    // split, so otherwise an empty column is written.
                                    op.AddColumn(string.Format("{0}", conAddr.Count()>= 3 ? conAddr[2] : ""));
                                    // Conversion to full-width comes before the cut to 16, so the
                                    // limit counts the converted text.
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].Oranization), MAX_SIZE_ORANIZATION));
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].Department), MAX_SIZE_DEPARTMENT));
                                    op.AddColumn("");
                                }
                                else
                                {
                                    // Other invoice kinds write 74 columns. The first ten match
                                    // the mail-service layout, and every later field is placed by
                                    // counting: the cool kind lands in column 44 and the pay kind
                                    // in column 58. Adding or removing any empty column shifts
                                    // every field after it.
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, ContactPhone), MAX_SIZE_PHONE));
                                    //お届け先郵便番号...
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen,ContactAddressCode), MAX_SIZE_ADDRESS_CODE));
                                    op.AddColumn(conAddr[0]);    //住所
                                    op.AddColumn(conAddr[1]);
                                    op.AddColumn(string.Format("{0}", conAddr.Count()>= 3 ? conAddr[2] : ""));
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].Oranization), MAX_SIZE_ORANIZATION));
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].Department), MAX_SIZE_DEPARTMENT));
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    // From here five columns hold the company's phone, postal
                                    // code, two address parts and name. Each uses the same
                                    // filter-then-cut pattern as the contact columns.
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].CompanyPhone), MAX_SIZE_PHONE));
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].CompanyAdddressCode), MAX_SIZE_ADDRESS_CODE));
                                    // Only two company address parts are written, which matches
                                    // the two limits used when cmpAddr was built.
                                    op.AddColumn(cmpAddr[0]);
                                    op.AddColumn(cmpAddr[1]);
                                    // The company name is cut to MAX_SIZE_NAME, which is 16, after
                                    // conversion to full-width.
                                    op.AddColumn(StringFormat.CutStringLen(StringFormat.GetString(StringFormat.CharTypePattern.ZenkakuAllChar, jyusyourokList[iRow].CompanyName), MAX_SIZE_NAME));
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");

                                    // The cool kind is written as three digits, so for example 1
                                    // becomes "001".
                                    op.AddColumn(string.Format("{0:D3}", (int)(invoiceSetting.S_CoolKind)));
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");

                                    // The pay kind is written as its enum number.
                                    op.AddColumn(((int)(invoiceSetting.S_PayKind)).ToString());           // 送料支払区分

                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                    op.AddColumn("");
                                }
                                // ファイル書出し
                                sw.WriteLine(op.GetLineString());
                                op = null;
                                // The value is a count of rows written, not a percentage. With 250
                                // rows, the first report is 1 and the last is 250.
                                Worker.ReportProgress(iRow + 1);
                                // This comes after the write and the progress report, so any
                                // suspension falls between complete rows.
                                Worker.SuspendIfRequested();
                            }
                            sw.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        // A bare throw keeps the original stack trace. Unlike the cancellation
                        // path, this path does not delete the partly written file.
                        throw;
                    }
                };
        }

        /// <summary>
        /// 上限以上になってしまう住所を上限内に収まるように処理する
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <param name="field1MaxLength"></param>
        /// <param name="field2MaxLength"></param>
        /// <returns></returns>
        private List<string> GetOptimizedStringSetList(string str1, string str2, int field1MaxLength, int field2MaxLength)
        {
            // An extra limit of 0 makes the five-argument overload split into two fields only.
            return GetOptimizedStringSetList(str1, str2, field1MaxLength, field2MaxLength, 0);
        }

        /// <summary>
        /// 上限以上になってしまう住所を上限内に収まるように処理する
        /// 追加フィールド版
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <param name="field1MaxLength"></param>
        /// <param name="field2MaxLength"></param>
        /// <param name="extraFieldMaxLength"></param>
        /// <returns></returns>
        private List<string> GetOptimizedStringSetList(string str1, string str2, int field1MaxLength, int field2MaxLength, int extraFieldMaxLength)
        {
            // Example with limits of 16, 16 and 16: parts of 10 and 20 characters trigger a split
            // because 20 exceeds 16, and the joined 30 characters go to SplitByLength. Parts of 20
            // and 0 also split, even though the total would fit two fields. Parts of 16 and 16 are
            // returned unchanged. A null part throws a NullReferenceException when its Length is
            // read.
            List<string> optimizeList = new List<string>();
            // Lengths here are character counts, not bytes. Splitting happens only when a part is
            // over its limit, and an extra limit of 0 means two fields.
            if (str1.Length > field1MaxLength || str2.Length > field2MaxLength)
            {
                //合計が文字以上の処理
                optimizeList = StringFormat.SplitByLength(str1 + str2, extraFieldMaxLength > 0 ? new int[] {field1MaxLength , field2MaxLength , extraFieldMaxLength} : new int[]{field1MaxLength,field2MaxLength} );
            }
            else
            {
                // Parts that need no split are returned as they are, so this path always yields
                // exactly two entries and never a third.
                optimizeList.Add(str1);
                optimizeList.Add(str2);
            }
            // Callers index the result directly, so its count depends on which branch ran: exactly
            // two when unsplit, otherwise whatever SplitByLength returned.
            return optimizeList;
        }
    }
}
