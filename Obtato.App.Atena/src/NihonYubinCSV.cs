/*
 * Writes one comma-separated line per address-book record to a Shift-JIS file on a background
 * worker, and separately flags records whose delivery postal code the postal-code lookup service
 * cannot resolve. For each record, SelectContactType copies the home, office or other delivery
 * fields into the instance properties according to ContactType, and SelectContactSuffix turns the
 * honorific into a one-digit code. CreateCSVLine then reads those properties, so both selections
 * must run first. Address pairs that exceed their byte limit are joined and re-split by Shift-JIS
 * byte count, and then every column is trimmed to its limit. Cancelling deletes the partly written
 * file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Obtato.App.Atena.Model;
using Obtato.App.Atena.Zip;

namespace Obtato.App.Atena
{
    /// <summary>
    /// The Contact* properties are overwritten for each record, so after a run they hold only the
    /// last record's selection.
    /// </summary>
    class NihonYubinCSV
    {
        /// <summary>
        /// Limits are byte counts: they are compared with Shift-JIS byte counts and passed to
        /// CutStringByte, so a field of 50 holds 25 full-width characters, which take two bytes
        /// each in Shift-JIS.
        /// </summary>
        private const int MAX_SIZE_ADDRESS_CODE = 8;
        private const int MAX_SIZE_COMPANY_ADDRESS = 50;
        private const int MAX_SIZE_CONTACT_ADDRESS = 50;
        private const int MAX_SIZE_COMPANY_NAME = 50;
        private const int MAX_SIZE_ORANIZATION = 50;
        private const int MAX_SIZE_DEPARTMENT = 50;
        private const int MAX_SIZE_PHONE = 20;
        private const int MAX_SIZE_EMAIL = 100;
        /// <summary>
        /// The byte limits above are counted in this same encoding, so trimmed column widths match
        /// the bytes actually written.
        /// </summary>
        private const string CSVFILE_ENCODINGNAME = "Shift-JIS";

        #region プロパティ
        /// <summary>
        /// Filled per record by SelectContactType and SelectContactSuffix, then read by
        /// CreateCSVLine and AddressCodeCheck.
        /// </summary>
        public string ContactAddressCode { get; set; }
        public string ContactAddress1 { get; set; }
        public string ContactAddress2 { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string ContactSuffix { get; set; }
        #endregion

        /// <summary>
        /// Nothing is written when this is called; the lambda is attached to Worker.DoWork and runs
        /// on the worker thread once the worker is started, as ProgressWindow does in its Loaded
        /// handler.
        /// </summary>
        public void NihonYubinCSVOut(InvoiceSetting invoiceSetting, List<JyusyourokData> jyusyourokList, string FilePath, SuspendableWorker Worker)
        {
            Worker.DoWork += (s, e) =>
                {
                    try
                    {
                        // Passing false overwrites any existing file rather than appending to it.
                        using (StreamWriter sw = new StreamWriter(FilePath, false, Encoding.GetEncoding(CSVFILE_ENCODINGNAME)))
                        {
                            CSVLine op;
                            List<string> contactAddrLst = new List<string>();
                            List<string> companyAddrLst = new List<string>();
                            // 実行ループ
                            foreach (var (jsrData, idx) in jyusyourokList.Select((JyusyourokData jsrData, int idx) => (jsrData, idx)))
                            {
                                contactAddrLst.Clear();
                                companyAddrLst.Clear();

                                // Cancellation is checked before each record, so the record in
                                // progress is always finished first; the writer is closed before
                                // File.Delete because the writer still holds the file open.
                                if (Worker.CancellationPending)
                                {
                                    // 先にストリームを閉じる
                                    sw.Close();
                                    // Marks the run as cancelled in the worker's completion
                                    // result; the break then leaves the using block, which
                                    // disposes the already closed writer.
                                    e.Cancel = true;
                                    File.Delete(FilePath);
                                    break;
                                }
                                // An unknown ContactType throws NotSupportedException here, which
                                // propagates out of DoWork and stops the whole export.
                                SelectContactType(jsrData);     // お届け先選択
                                SelectContactSuffix(jsrData);     // 敬称選択

                                // Both lists need at least two entries, because CreateCSVLine
                                // reads indexes 0 and 1.
                                contactAddrLst = GetOptimizedStringSetList(ContactAddress1, ContactAddress2, MAX_SIZE_CONTACT_ADDRESS, MAX_SIZE_CONTACT_ADDRESS);
                                companyAddrLst = GetOptimizedStringSetList(jsrData.CompanyAdddress1, jsrData.CompanyAdddress2, MAX_SIZE_COMPANY_ADDRESS, MAX_SIZE_COMPANY_ADDRESS);

                                op = CreateCSVLine(invoiceSetting, jsrData, contactAddrLst, companyAddrLst);
                                // ファイル書出し
                                sw.WriteLine(op.GetLineString());
                                op = null;
                                // Progress is the count of records written so far, e.g. 1 after
                                // the first record.
                                Worker.ReportProgress(idx + 1);
                                // Pause point between records; ProgressWindow suspends the worker
                                // here while its cancel confirmation is open.
                                Worker.SuspendIfRequested();
                            }
                        }
                    }
                    catch(Exception ex)
                    {
                        throw;
                    }
                };
        }

        /// <summary>
        /// Appends to jsrErrorList, in input order and without clearing it, each record whose
        /// selected delivery postal code gives no address; if the service fails to initialize, no
        /// record is flagged.
        /// </summary>
        public void AddressCodeCheck(List<JyusyourokData> jyusyourokList, List<JyusyourokData> jsrErrorList)
        {
            // 実行ループ
            foreach (var (jsrData, idx) in jyusyourokList.Select((JyusyourokData jsrData, int idx) => (jsrData, idx)))
            {
                // Zip Service初期化
                ZipService zipService = InitZipService();
                SelectContactType(jsrData); //お届け先選択

                // A null service means initialization failed, and then the record is not checked.
                if(zipService != null && !TryGetAddress1FromZip(zipService, ContactAddressCode))
                {
                    jsrErrorList.Add(jsrData);
                }
            }
        }

        //------------------------------
        // Function  :  データの送付先を切り替える
        // Param     :  IN : 住録データ 
        private void SelectContactType( JyusyourokData jyusyourokDt )
        {
            switch(jyusyourokDt.ContactType)
            {
            case 0:
                ContactAddressCode = jyusyourokDt.HomeAddressCode;
                ContactAddress1 = jyusyourokDt.HomeAddress1;
                ContactAddress2 = jyusyourokDt.HomeAddress2;
                ContactPhone = jyusyourokDt.HomePhone;
                ContactEmail = jyusyourokDt.HomeEmail;
                break;
            case 1:
                ContactAddressCode = jyusyourokDt.OfficeAddressCode;
                ContactAddress1 = jyusyourokDt.OfficeAddress1;
                ContactAddress2 = jyusyourokDt.OfficeAddress2;
                ContactPhone = jyusyourokDt.OfficePhone;
                ContactEmail = jyusyourokDt.OfficeEmail;
                break;
            case 2:
                ContactAddressCode = jyusyourokDt.OtherAddressCode;
                ContactAddress1 = jyusyourokDt.OtherAddress1;
                ContactAddress2 = jyusyourokDt.OtherAddress2;
                ContactPhone = jyusyourokDt.OtherPhone;
                ContactEmail = jyusyourokDt.OtherEmail;
                break;
            // Only ContactType values 0, 1 and 2 are accepted.
            default:
                throw new NotSupportedException();
            }
        }

        // 送付先 敬称の切り替え
        private void SelectContactSuffix(JyusyourokData jyusyourokDt)
        {
            // 敬称の判定
            switch (jyusyourokDt.Suffix)
            {
                // The honorific text becomes a one-digit code; a null or unrecognized suffix goes
                // to the default branch and yields an empty column.
                case "様":
                    ContactSuffix = "0";
                    break;
                case "殿":
                    ContactSuffix = "1";
                    break;
                case "御中":
                    ContactSuffix = "2";
                    break;
                case "行":
                    ContactSuffix = "3";
                    break;
                case "係":
                    ContactSuffix = "4";
                    break;
                case "宛":
                    ContactSuffix = "5";
                    break;
                default:
                    ContactSuffix = String.Empty;
                    break;
            }

        }
        
        /// <summary>
        /// When both lines fit, they are returned unchanged. When either exceeds its limit, the two
        /// are joined and re-split by byte size. For example, with a first line of 56 bytes and a
        /// second of 10, the 66 joined bytes are split at the 50-byte first limit.
        /// </summary>
        private List<string> GetOptimizedStringSetList(string addres1, string addres2, int addres1MaxByteCount, int addres2MaxByteCount)
        {
            List<string> optimizeList = new List<string>();
            if (StringFormat.GetSJISByteCount(addres1) > addres1MaxByteCount ||
                StringFormat.GetSJISByteCount(addres2) > addres2MaxByteCount)
            {
                optimizeList = StringFormat.SplitByByteSize($"{addres1}{addres2}", new int[] { addres1MaxByteCount, addres2MaxByteCount });
            }
            else
            {
                optimizeList.Add(addres1);
                optimizeList.Add(addres2);
            }
            return optimizeList;
        }
        
        // Function  :  CSVファイルの内容作成
        // Param     :  IN   : 住録データ正規化情報
        private CSVLine CreateCSVLine(InvoiceSetting invSet, JyusyourokData jyusyourokDt, List<string> contactAddrLst, List<string> companyAddrLst )
        {
            // Builds 14 columns in a fixed order: delivery code, two delivery address lines, name,
            // department, honorific code, phone and email, then company code, two address lines,
            // name and phone, and a constant last column. Postal codes and phones keep only
            // half-width digits and hyphens.
            CSVLine retCSVLine = new CSVLine();
            retCSVLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, ContactAddressCode), MAX_SIZE_ADDRESS_CODE));
            retCSVLine.AddColumn(StringFormat.CutStringByte(contactAddrLst[0], MAX_SIZE_CONTACT_ADDRESS));
            retCSVLine.AddColumn(StringFormat.CutStringByte(contactAddrLst[1], MAX_SIZE_CONTACT_ADDRESS));
            // The organization is used when present; otherwise the person's name fills this
            // column.
            retCSVLine.AddColumn(StringFormat.CutStringByte(string.IsNullOrEmpty(jyusyourokDt.Oranization) == true ? jyusyourokDt.Name : jyusyourokDt.Oranization, MAX_SIZE_ORANIZATION));
            retCSVLine.AddColumn(StringFormat.CutStringByte(jyusyourokDt.Department, MAX_SIZE_DEPARTMENT));
            // The honorific code is a single half-width character, or empty when
            // SelectContactSuffix found no match.
            retCSVLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuAlphabetNumber, ContactSuffix), 1));
            retCSVLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, ContactPhone), MAX_SIZE_PHONE));
            retCSVLine.AddColumn(StringFormat.CutStringByte(ContactEmail, MAX_SIZE_EMAIL));
            retCSVLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokDt.CompanyAdddressCode), MAX_SIZE_ADDRESS_CODE));
            retCSVLine.AddColumn(StringFormat.CutStringByte(companyAddrLst[0], MAX_SIZE_COMPANY_ADDRESS));
            retCSVLine.AddColumn(StringFormat.CutStringByte(companyAddrLst[1], MAX_SIZE_COMPANY_ADDRESS));
            retCSVLine.AddColumn(StringFormat.CutStringByte(jyusyourokDt.CompanyName, MAX_SIZE_COMPANY_NAME));
            retCSVLine.AddColumn(StringFormat.CutStringByte(StringFormat.GetString(StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokDt.CompanyPhone), MAX_SIZE_PHONE));
            retCSVLine.AddColumn("0");
            return retCSVLine;
        }

        /// <summary>
        /// Returns null instead of throwing when Initialize fails; AddressCodeCheck treats null as
        /// "skip the check".
        /// </summary>
        private static ZipService InitZipService()
        {
            var wrapper = new ZipSearchControllerClassWrapper();
            var zipService = new ZipService();
            zipService.ZipSearchControllerClassWrapper = wrapper;

            try
            {
                zipService.Initialize();
                return zipService;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 住所検索
        /// zipから住所を取得する
        /// </summary>
        /// <param name="zipService"></param>
        /// <param name="zip"></param>
        /// <returns></returns>
        private bool TryGetAddress1FromZip(ZipService zipService, string zip)
        {
            // A lookup counts as found only if TryGetAddress succeeds and also returns a non-empty
            // address.
            bool ret = false;
            string address = string.Empty;
            ret = zipService.TryGetAddress(zip, out address);

            if (string.IsNullOrEmpty(address) == true)
            {
                ret = false;
            }

            return ret;
        }
    }
}
