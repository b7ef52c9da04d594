/*
 * Holds one shared list of three combo-box entries that pair the codes 0, 1 and 2 with labels for
 * either form or both. The static constructor fills the list before the type is first used, and
 * the public setter lets other code replace it.
 */
using System.Collections.Generic;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models {
    public class DocumentTypeComboBoxItem {
        public int Value { get; set; }
        public string Display { get; set; }
        public static List<DocumentTypeComboBoxItem> 訂正資料ComboItems { get; set; }

        static DocumentTypeComboBoxItem() {
            訂正資料ComboItems = new List<DocumentTypeComboBoxItem>() {
                new DocumentTypeComboBoxItem() {Value = 0, Display = "給与支払報告書"},
                new DocumentTypeComboBoxItem() {Value = 1, Display = "源泉徴収票"},
                new DocumentTypeComboBoxItem() {Value = 2, Display = "給与支払報告書/源泉徴収票"}
            };
        }
    }
}
