/*
 * Writes a list of address-book records to a Shift-JIS ContactXML file on a background worker.
 * XMLOut writes nothing itself; it attaches a DoWork handler that builds the whole XDocument in
 * memory, appending one ContactXMLItem per record through JyusyoElement, and saves it to the file
 * only after the last record. Between records the handler checks for cancellation, reports how
 * many rows are done and lets the worker pause. JyusyoElement maps each record's fields onto fixed
 * ContactXML element groups, using GetGenderElementValue for the gender code and StringFormat
 * helpers to filter and cut text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Obtato.App.Atena.Model;

namespace Obtato.App.Atena
{
    /// <summary>
    /// Holds no state besides a constant, but each call to XMLOut adds another handler to the
    /// worker it is given.
    /// </summary>
    class ContactXML
    {
        /// <summary>
        /// Length limit passed to StringFormat.CutStringLen for every ZIP7 address code value.
        /// </summary>
        const int MAX_SIZE_ADDRESS_CODE = 8;
        #region  メソッド

        /// <summary>
        /// XML書き出し
        /// </summary>
        public void XMLOut(List<JyusyourokData> jyusyourokList, string FilePath, string ProductType, SuspendableWorker Worker)
        {

            // Every element name is built in this namespace, so the root and all children share
            // one default namespace and children carry no empty xmlns declarations.
            XNamespace xns = "http://www.xmlns.org/2002/ContactXML";
            // The creator attribute on the root puts ProductType between a fixed prefix and a
            // version suffix, so one writer labels output for different product types.
            string creator = "http://www.obtato-kk.co.jp/ctxml/" + ProductType + "/1.0";

            // XMLOut returns as soon as the handler is attached; the file is written later, when
            // the worker raises DoWork, and the handler reads jyusyourokList at that time rather
            // than when XMLOut was called.
            Worker.DoWork += (s, e) =>
            {
                // Opening with append set to false creates or truncates the file as soon as the
                // handler starts, before any record is processed; the encoding matches the
                // shift_jis named in the XML declaration.
                using (StreamWriter sw = new StreamWriter(FilePath, false, Encoding.GetEncoding("Shift-JIS")))
                {
                    // XML出力のひな型
                    XDocument xml = new XDocument(
                            new XDeclaration("1.0", "shift_jis", "yes"),
                            new XDocumentType("ContactXML", null, "ContactXML_01_01a_20030312.dtd", null),
                            new XElement(xns + "ContactXML",
                                new XAttribute("version", "1.1"),
                                new XAttribute("creator", creator)));

                    // 作成したXMLに対し、データを追加する
                    for (int iRow = 0; iRow < jyusyourokList.Count(); iRow++)
                    {
                        // Cancellation is checked before each record, so a record already being
                        // built is finished before a cancel request is seen, and a cancelled run
                        // leaves no file behind.
                        if (Worker.CancellationPending)
                        {
                            // Marks the run as cancelled so that whoever handles the worker's
                            // completion can tell a cancel from a normal finish.
                            e.Cancel = true;
                            // The writer still holds the file open, so it is closed before
                            // deleting; the later dispose by the using block does nothing more to
                            // an already closed writer.
                            sw.Close();
                            // Save runs only after the loop, so nothing has been saved yet, and
                            // this removes the file the writer created when it opened.
                            File.Delete(FilePath);
                            return;
                        }

                        // Appends the element for record iRow to the document root, so items keep
                        // the order of the list.
                        JyusyoElement(xml, jyusyourokList, iRow, xns);

                        // Progress is a running count of finished records, not a percentage: after
                        // the third record it reports 3, and after the last it reports the list's
                        // Count.
                        Worker.ReportProgress(iRow + 1);

                        // 一時停止要求がされている場合は一時停止する。
                        Worker.SuspendIfRequested();
                    }

                    // The whole document is written in this one call, so every record's elements
                    // stay in memory until the end, and an exception in any earlier record leaves
                    // the file created but with nothing saved.
                    xml.Save(sw);
                }

            };



        }


        #endregion

        #region メソッド

        /// <summary>
        /// CSV 1件分の要素を追加
        /// </summary>
        /// <param name="xml">出力XML</param>
        /// <param name="jyusyourokList">顧客情報</param>
        /// <param name="iRow">対象行</param>
        /// <param name="xns">XNamespace</param>
        private static void JyusyoElement(XDocument xml, List<JyusyourokData> jyusyourokList, int iRow, XNamespace xns)
        {
            // 住所種別（＝郵送先）
            int contactType = jyusyourokList[iRow].ContactType;

            // 性別
            string genderElementValue = GetGenderElementValue(jyusyourokList[iRow].Gender);

            // 誕生日
            string birthdayElementValue = jyusyourokList[iRow].Birthday.Replace("/", "-");

            // preferenceの設定値
            string preferenceHome = "False";
            // JyusyoElement reads one record and appends one ContactXMLItem; the three preference
            // flags start as False, and the branch below sets exactly one of them to True, so
            // exactly one of the Home, Office and Others addresses is marked preferred.
            string preferenceOffice = "False";
            string preferenceOther = "False";


            // CSVに記載された値が 郵送先の項目
            if (contactType == 1)
            {
                // ContactType 1 marks the Office address as preferred.
                preferenceOffice = "True";
            }
            else if (contactType == 2)
            {
                // ContactType 2 marks the Others address as preferred.
                preferenceOther = "True";
            }
            else
            {
                // Any other value, including 0, a negative number or 3, falls back to Home.
                preferenceHome = "True";
            }

            // Builds the item in a fixed order: name, three addresses, occupation, nine phone
            // entries, three e-mails, three web entries and eight extensions, each written even
            // when its source field is empty, so every item has the same shape. Each address joins
            // Address1 and Address2 with no separator, and each ZIP7 value is filtered by
            // StringFormat.GetString, then cut by CutStringLen at MAX_SIZE_ADDRESS_CODE. Birthday
            // has slashes turned into hyphens, so 1980/04/01 becomes 1980-04-01. Department
            // appears both in Occupation and as X-Department1, and lastModifiedDate is today's
            // date in invariant yyyy-MM-dd form.
            xml.Root.Add(new XElement(xns + "ContactXMLItem",
                new XAttribute("lastModifiedDate", DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)),
                new XElement(xns + "PersonName",
                    new XElement(xns + "PersonNameItem",
                        new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                        new XElement(xns + "FullName",
                            new XAttribute("pronunciation", global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.AllCharExceptHankakuKana, jyusyourokList[iRow].NameHurigana)),
                            jyusyourokList[iRow].Name)
                       )
                   ),
                new XElement(xns + "Address",
                    new XElement(xns + "AddressItem",
                        new XAttribute("locationType", "Home"),
                        new XAttribute("preference", preferenceHome),
                        new XElement(xns + "AddressCode",
                            new XAttribute("codeDomain", "Country"),
                            "JP"),
                        new XElement(xns + "AddressCode",
                            new XAttribute("codeDomain", "ZIP7"),
                            StringFormat.CutStringLen(global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].HomeAddressCode), MAX_SIZE_ADDRESS_CODE)),
                        new XElement(xns + "FullAddress",
                            new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                            global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.HankakuAlphabetNumberSymbol, jyusyourokList[iRow].HomeAddress1 + jyusyourokList[iRow].HomeAddress2)
                        )
                    ),
                    new XElement(xns + "AddressItem",
                        new XAttribute("locationType", "Office"),
                        new XAttribute("preference", preferenceOffice),
                        new XElement(xns + "AddressCode",
                            new XAttribute("codeDomain", "Country"),
                            "JP"),
                        new XElement(xns + "AddressCode",
                            new XAttribute("codeDomain", "ZIP7"),
                            StringFormat.CutStringLen(global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OfficeAddressCode), MAX_SIZE_ADDRESS_CODE)),
                        new XElement(xns + "FullAddress",
                            new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                            global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.HankakuAlphabetNumberSymbol, jyusyourokList[iRow].OfficeAddress1 + jyusyourokList[iRow].OfficeAddress2)
                        )
                    ),
                    new XElement(xns + "AddressItem",
                        new XAttribute("locationType", "Others"),
                        new XAttribute("preference", preferenceOther),
                        new XElement(xns + "AddressCode",
                            new XAttribute("codeDomain", "Country"),
                            "JP"),
                        new XElement(xns + "AddressCode",
                            new XAttribute("codeDomain", "ZIP7"),
                            StringFormat.CutStringLen(global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OtherAddressCode), MAX_SIZE_ADDRESS_CODE)),
                        new XElement(xns + "FullAddress",
                            new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                            global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.HankakuAlphabetNumberSymbol, jyusyourokList[iRow].OtherAddress1 + jyusyourokList[iRow].OtherAddress2)
                        )
                    )
                ),
                new XElement(xns + "Occupation",
                    new XElement(xns + "OccupationItem",
                        new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                        new XElement(xns + "OrganizationName",
                            new XAttribute("pronunciation", global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.AllCharExceptHankakuKana, jyusyourokList[iRow].OranizationHurigana)),
                            jyusyourokList[iRow].Oranization),
                        new XElement(xns + "Department",
                            jyusyourokList[iRow].Department),
                        new XElement(xns + "JobTitle",
                            jyusyourokList[iRow].JobTitle)
                    )
                ),
                new XElement(xns + "Phone",
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Phone"),
                        new XAttribute("usage", "Private"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].HomePhone)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Cellular"),
                        new XAttribute("usage", "Private"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].HomeCellPhone)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Fax"),
                        new XAttribute("usage", "Private"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].HomeFAX)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Phone"),
                        new XAttribute("usage", "Official"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OfficePhone)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Cellular"),
                        new XAttribute("usage", "Official"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OfficeCellPhone)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Fax"),
                        new XAttribute("usage", "Official"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OfficeFAX)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Phone"),
                        new XAttribute("usage", "Others"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OtherPhone)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Cellular"),
                        new XAttribute("usage", "Others"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OtherCellPhone)
                    ),
                    new XElement(xns + "PhoneItem",
                        new XAttribute("phoneDevice", "Fax"),
                        new XAttribute("usage", "Others"),
                        global::Obtato.App.Atena.StringFormat.GetString(global::Obtato.App.Atena.StringFormat.CharTypePattern.OnlyHankakuNumberHyphen, jyusyourokList[iRow].OtherFAX)
                    )
                ),
                new XElement(xns + "Email",
                    new XElement(xns + "EmailItem",
                        new XAttribute("emailDevice", "Unknown"),
                        new XAttribute("usage", "Private"),
                        jyusyourokList[iRow].HomeEmail
                    ),
                    new XElement(xns + "EmailItem",
                        new XAttribute("emailDevice", "Unknown"),
                        new XAttribute("usage", "Official"),
                        jyusyourokList[iRow].OfficeEmail
                    ),
                    new XElement(xns + "EmailItem",
                        new XAttribute("emailDevice", "Unknown"),
                        new XAttribute("usage", "Others"),
                        jyusyourokList[iRow].OtherEmail
                    )
                ),
                new XElement(xns + "Web",
                    new XElement(xns + "WebItem",
                        new XAttribute("usage", "Private"),
                        jyusyourokList[iRow].HomeWeb
                    ),
                    new XElement(xns + "WebItem",
                        new XAttribute("usage", "Official"),
                        jyusyourokList[iRow].OfficeWeb

                    ),
                    new XElement(xns + "WebItem",
                        new XAttribute("usage", "Others"),
                        jyusyourokList[iRow].OtherWeb
                    )
                ),
                new XElement(xns + "Extension",
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Common"),
                        new XAttribute("name", "Suffix"),
                        jyusyourokList[iRow].Suffix
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Common"),
                        new XAttribute("name", "Gender"),
                        genderElementValue
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Common"),
                        new XAttribute("name", "Birthday"),
                        birthdayElementValue
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Common"),
                        new XAttribute("name", "Age"),
                        jyusyourokList[iRow].Age
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Extended"),
                        new XAttribute("name", "X-Department1"),
                        new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                        jyusyourokList[iRow].Department
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Extended"),
                        new XAttribute("name", "X-PrintAddress"),
                        new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                        jyusyourokList[iRow].ContactType
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Extended"),
                        new XAttribute("name", "X-HomeMemo"),
                        new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                        jyusyourokList[iRow].HomeMemo
                    ),
                    new XElement(xns + "ExtensionItem",
                        new XAttribute("extensionType", "Extended"),
                        new XAttribute("name", "X-WorkMemo"),
                        new XAttribute(XNamespace.Xml + "lang", "ja-JP"),
                        jyusyourokList[iRow].OfficeMemo
                    )
                )));
        }


        /// <summary>
        /// 性別表現(1→Male、2→Female)のXML要素値を取得する
        /// 取得できないものに対しては、性別表記は空白となる
        /// </summary>
        /// <param name="genderInJyusyoroku">住所録に記載された性別区分</param>
        /// <returns>XML要素値</returns>
        private static string GetGenderElementValue(string genderInJyusyoroku)
        {
            // Maps the record's gender code to the text of the Gender extension; null and empty
            // values are handled first, so the switch only sees non-empty codes.
            if (string.IsNullOrEmpty(genderInJyusyoroku))
            {
                // An empty result still writes the Gender extension element, only with no text.
                return string.Empty;
            }

            // Matching is an exact string compare: "1" gives Male and "2" gives Female, while "
            // 1", "01" or "M" fall to the default branch.
            switch (genderInJyusyoroku)
            {
                case "1":
                    return "Male";
                case "2":
                    return "Female";
                default:
                    // An unknown code yields an empty string instead of an error, so an odd value
                    // does not stop the export.
                    return string.Empty;
            }
        }

        #endregion
    }
}
